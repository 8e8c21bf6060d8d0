/*
 * Asks the algorithm service for each selected ear's curve data and copies the reply into chart
 * series and per-band fields of the fine-tuning view model. GetYMaxVaule builds one request object
 * and sends it first for the right ear and then, reusing the same object, for the left ear. An ear
 * is handled only when its flag is 1 and its stored configuration on MianViewModel.VM is present.
 * For each handled ear, the three returned curves become chart points and seventeen-field rows,
 * and the returned configuration replaces the stored one. Protocol indexes and configuration are
 * collected into two Assistant_FittingModel instances, which are passed together to setMpoWrdc;
 * an exception shows a localized notice, and setMpoWrdc is then called only if the right ear was stored.
 */
using CommunityToolkit.Mvvm.Input;
using LiveChartsCore;
using LiveChartsCore.Defaults;
using SkiaSharp;
using System.Collections.Generic;
using System;
using Growl = HandyControl.Controls.Growl;
using Application = System.Windows.Application;
using HandyControl.Tools.Extension;
using static System.Net.WebRequestMethods;
using String = System.String;
using LiveChartsCore.SkiaSharpView;
using LiveChartsCore.SkiaSharpView.Painting;
using NorriRen.Desk.Core.Views;
using Newtonsoft.Json;
using NorriRen.Net.Model.ViewModels.DTO;
using NorriRen.Desk.Core.ViewModels.Fitting;
using NorriRen.Net.Model.Data;
using CommunityToolkit.Mvvm.Messaging;
using CommunityToolkit.Mvvm.ComponentModel;

namespace NorriRen.Desk.Core.ViewModels.Fitting
{
    public partial class FineTurningViewModel : ObservableObject
    {
        /// <summary>
        /// 获取MPO和WRDC的最大值
        /// </summary>
        /// <param name="xx">10毫秒帧数</param>
        /// <param name="po">采样频率</param>
        /// <param name="datas">总测量频率</param>
        public void GetYMaxVaule(int xx, int po, int datas, int left, int right)
        {
            // Everything below runs inside one try. If the left-ear half fails after the right-ear
            // half finished, the right ear's series, fields and stored configuration are already
            // updated, and setMpoWrdc is still called from the catch with the right ear's model.
            // Both models start empty. An ear that is skipped, because its flag is not 1 or
            // its stored configuration is null, leaves its model with no protocol indexes and
            // no configuration. It is still handed to setMpoWrdc in that state.
            Assistant_FittingModel model1 = new Assistant_FittingModel();
            Assistant_FittingModel model2 = new Assistant_FittingModel();
            bool mpoWrdcCalled = false;
            try
            {
                // One request object serves both ears. Only model and cfg change between the right
                // and left calls, so both requests carry the same requestId, xx, po, data,
                // chipType and mode.
                curveDataInfoDTO curveDataInfoDTO = new curveDataInfoDTO();
                // A fresh Guid is made once per call to this method, not once per ear, so a right
                // and a left request from the same call share it.
                curveDataInfoDTO.requestId = Guid.NewGuid();
                curveDataInfoDTO.xx = xx;
                curveDataInfoDTO.po = po;
                // data is sent as an empty list; nothing in this method adds entries to it before
                // either request.
                curveDataInfoDTO.data = new List<int[]>();
                // chipType is the same fixed value for every request built here, whichever ear is
                // being asked for.
                curveDataInfoDTO.chipType = 1;
                // The view model's model member is read once, at this point, so whatever it holds
                // when the method starts is sent for both ears.
                curveDataInfoDTO.mode = model;
                // Only the exact value 1 selects an ear; 0 or any other number skips it. Right is
                // handled before left, and both can be handled in one call, which makes two
                // service requests.
                if (right == 1)//右耳
                {
                    // Without a stored right-ear configuration there is nothing to send, so the
                    // whole right-ear block is skipped. Its chart series and per-band fields keep
                    // whatever they held from an earlier call.
                    if (MianViewModel.VM.ASPinfoModel_right != null)
                    {
                        // The model name falls back to an empty string when no right-ear item is
                        // selected or its modelName is null, empty or only whitespace. For
                        // example, a name of two spaces is sent as an empty string, while a name
                        // such as "A1" is sent unchanged.
                        if (MianViewModel.VM.overall_selectItemright != null)
                        {
                            if (!string.IsNullOrWhiteSpace(MianViewModel.VM.overall_selectItemright.modelName))
                            {
                                curveDataInfoDTO.model = MianViewModel.VM.overall_selectItemright.modelName;
                            }
                            else
                            {
                                curveDataInfoDTO.model = "";
                            }
                        }
                        else
                        {
                            curveDataInfoDTO.model = "";
                        }
                        // The stored right-ear configuration goes out as cfg. The reply carries a
                        // cfg of its own, which replaces the stored one further down.
                        curveDataInfoDTO.cfg = MianViewModel.VM.ASPinfoModel_right;
                        // The reply is used directly. If the call throws, or returns null so that
                        // reading curve or curveGain fails, control jumps to the catch and nothing
                        // after this point runs for either ear.
                        var curveDataRightEar = IAlgorithmServices.curveData(curveDataInfoDTO);
                        // When SelectLocation.ID equals 1, the plotted and per-band values come
                        // from curve; any other ID, such as 0 or 2, takes them from curveGain.
                        // yMax and ratio are read the same way in both branches.
                        if (SelectLocation.ID == 1)
                        {
                            // Clearing first stops a repeated call from appending a second set of
                            // points to the same series, which would draw the curve twice with
                            // overlapping x values.
                            observableValuesbigright.Clear();
                            // Points are placed 500 apart on the x axis, starting at 0, by their
                            // position in the array. The fourth value (index 3) lands at x = 1500,
                            // and a 16-value array ends at x = 7500.
                            int r = 0;
                            // curve[2] feeds the big series, curve[1] the center series and
                            // curve[0] the small series, so the reply's three inner arrays are
                            // taken in that order. The series themselves are filled big first, but
                            // the order of filling has no effect on the result.
                            foreach (double item in curveDataRightEar.curve[2])
                            {
                                // Each value keeps its full double precision on the chart; only
                                // the per-band fields below are rounded.
                                var observable = new ObservablePoint(r, item);
                                observableValuesbigright.Add(observable);
                                r += 500;
                            }

                            // The x counter is reset before each series, so all three start at 0
                            // and line up point for point across the three input levels.
                            r = 0;
                            observableValuescenterright.Clear();
                            foreach (double item in curveDataRightEar.curve[1])
                            {
                                var observable = new ObservablePoint(r, item);
                                observableValuescenterright.Add(observable);
                                r += 500;
                            }
                            r = 0;
                            observableValuessmallright.Clear();
                            foreach (double item in curveDataRightEar.curve[0])
                            {
                                var observable = new ObservablePoint(r, item);
                                observableValuessmallright.Add(observable);
                                r += 500;
                            }
                            // yMax indexes 0 to 15 fill the first sixteen MPO fields.
                            // Convert.ToInt32 rounds a double to the nearest integer, with ties
                            // going to the even number, so 104.5 becomes 104 and 105.5 becomes
                            // 106. A value outside the int range, or NaN, throws
                            // OverflowException, which ends in the catch.
                            Wrdc_mpo_right1 = Convert.ToInt32(curveDataRightEar.yMax[0]);
                            Wrdc_mpo_right2 = Convert.ToInt32(curveDataRightEar.yMax[1]);
                            Wrdc_mpo_right3 = Convert.ToInt32(curveDataRightEar.yMax[2]);
                            Wrdc_mpo_right4 = Convert.ToInt32(curveDataRightEar.yMax[3]);
                            Wrdc_mpo_right5 = Convert.ToInt32(curveDataRightEar.yMax[4]);
                            Wrdc_mpo_right6 = Convert.ToInt32(curveDataRightEar.yMax[5]);
                            Wrdc_mpo_right7 = Convert.ToInt32(curveDataRightEar.yMax[6]);
                            Wrdc_mpo_right8 = Convert.ToInt32(curveDataRightEar.yMax[7]);
                            Wrdc_mpo_right9 = Convert.ToInt32(curveDataRightEar.yMax[8]);
                            Wrdc_mpo_right10 = Convert.ToInt32(curveDataRightEar.yMax[9]);
                            Wrdc_mpo_right11 = Convert.ToInt32(curveDataRightEar.yMax[10]);
                            Wrdc_mpo_right12 = Convert.ToInt32(curveDataRightEar.yMax[11]);
                            Wrdc_mpo_right13 = Convert.ToInt32(curveDataRightEar.yMax[12]);
                            Wrdc_mpo_right14 = Convert.ToInt32(curveDataRightEar.yMax[13]);
                            Wrdc_mpo_right15 = Convert.ToInt32(curveDataRightEar.yMax[14]);
                            Wrdc_mpo_right16 = Convert.ToInt32(curveDataRightEar.yMax[15]);
                            // The seventeenth field receives index 15 again, so it always equals
                            // the sixteenth. Only 16 entries per array are read here; an array
                            // with fewer than 16 throws an index error that ends in the catch.
                            Wrdc_mpo_right17 = Convert.ToInt32(curveDataRightEar.yMax[15]);

                            // Compression ratios are kept as doubles, so a fractional value such
                            // as 1.5 is stored unchanged, unlike the integer fields around it.
                            wrdc_cr_right1 = Convert.ToDouble(curveDataRightEar.ratio[0]);
                            wrdc_cr_right2 = Convert.ToDouble(curveDataRightEar.ratio[1]);
                            wrdc_cr_right3 = Convert.ToDouble(curveDataRightEar.ratio[2]);
                            wrdc_cr_right4 = Convert.ToDouble(curveDataRightEar.ratio[3]);
                            wrdc_cr_right5 = Convert.ToDouble(curveDataRightEar.ratio[4]);
                            wrdc_cr_right6 = Convert.ToDouble(curveDataRightEar.ratio[5]);
                            wrdc_cr_right7 = Convert.ToDouble(curveDataRightEar.ratio[6]);
                            wrdc_cr_right8 = Convert.ToDouble(curveDataRightEar.ratio[7]);
                            wrdc_cr_right9 = Convert.ToDouble(curveDataRightEar.ratio[8]);
                            wrdc_cr_right10 = Convert.ToDouble(curveDataRightEar.ratio[9]);
                            wrdc_cr_right11 = Convert.ToDouble(curveDataRightEar.ratio[10]);
                            wrdc_cr_right12 = Convert.ToDouble(curveDataRightEar.ratio[11]);
                            wrdc_cr_right13 = Convert.ToDouble(curveDataRightEar.ratio[12]);
                            wrdc_cr_right14 = Convert.ToDouble(curveDataRightEar.ratio[13]);
                            wrdc_cr_right15 = Convert.ToDouble(curveDataRightEar.ratio[14]);
                            wrdc_cr_right16 = Convert.ToDouble(curveDataRightEar.ratio[15]);
                            // As with MPO, ratio index 15 fills both the sixteenth and the
                            // seventeenth field.
                            wrdc_cr_right17 = Convert.ToDouble(curveDataRightEar.ratio[15]);

                            // The small-curve fields come from the same curve[0] array plotted
                            // above, rounded to integers. The fields can therefore show 61 where
                            // the chart point sits at 60.7.
                            Wrdc_small_right1 = Convert.ToInt32(curveDataRightEar.curve[0][0]);
                            Wrdc_small_right2 = Convert.ToInt32(curveDataRightEar.curve[0][1]);
                            Wrdc_small_right3 = Convert.ToInt32(curveDataRightEar.curve[0][2]);
                            Wrdc_small_right4 = Convert.ToInt32(curveDataRightEar.curve[0][3]);
                            Wrdc_small_right5 = Convert.ToInt32(curveDataRightEar.curve[0][4]);
                            Wrdc_small_right6 = Convert.ToInt32(curveDataRightEar.curve[0][5]);
                            Wrdc_small_right7 = Convert.ToInt32(curveDataRightEar.curve[0][6]);
                            Wrdc_small_right8 = Convert.ToInt32(curveDataRightEar.curve[0][7]);
                            Wrdc_small_right9 = Convert.ToInt32(curveDataRightEar.curve[0][8]);
                            Wrdc_small_right10 = Convert.ToInt32(curveDataRightEar.curve[0][9]);
                            Wrdc_small_right11 = Convert.ToInt32(curveDataRightEar.curve[0][10]);
                            Wrdc_small_right12 = Convert.ToInt32(curveDataRightEar.curve[0][11]);
                            Wrdc_small_right13 = Convert.ToInt32(curveDataRightEar.curve[0][12]);
                            Wrdc_small_right14 = Convert.ToInt32(curveDataRightEar.curve[0][13]);
                            Wrdc_small_right15 = Convert.ToInt32(curveDataRightEar.curve[0][14]);
                            Wrdc_small_right16 = Convert.ToInt32(curveDataRightEar.curve[0][15]);
                            // Field 17 repeats index 15 here as well, for each of the three curve
                            // rows.
                            Wrdc_small_right17 = Convert.ToInt32(curveDataRightEar.curve[0][15]);

                            // curve[1] fills the center fields, matching the center series drawn
                            // from the same array.
                            wrdc_center_right1 = Convert.ToInt32(curveDataRightEar.curve[1][0]);
                            wrdc_center_right2 = Convert.ToInt32(curveDataRightEar.curve[1][1]);
                            wrdc_center_right3 = Convert.ToInt32(curveDataRightEar.curve[1][2]);
                            wrdc_center_right4 = Convert.ToInt32(curveDataRightEar.curve[1][3]);
                            wrdc_center_right5 = Convert.ToInt32(curveDataRightEar.curve[1][4]);
                            wrdc_center_right6 = Convert.ToInt32(curveDataRightEar.curve[1][5]);
                            wrdc_center_right7 = Convert.ToInt32(curveDataRightEar.curve[1][6]);
                            wrdc_center_right8 = Convert.ToInt32(curveDataRightEar.curve[1][7]);
                            wrdc_center_right9 = Convert.ToInt32(curveDataRightEar.curve[1][8]);
                            wrdc_center_right10 = Convert.ToInt32(curveDataRightEar.curve[1][9]);
                            wrdc_center_right11 = Convert.ToInt32(curveDataRightEar.curve[1][10]);
                            wrdc_center_right12 = Convert.ToInt32(curveDataRightEar.curve[1][11]);
                            wrdc_center_right13 = Convert.ToInt32(curveDataRightEar.curve[1][12]);
                            wrdc_center_right14 = Convert.ToInt32(curveDataRightEar.curve[1][13]);
                            wrdc_center_right15 = Convert.ToInt32(curveDataRightEar.curve[1][14]);
                            wrdc_center_right16 = Convert.ToInt32(curveDataRightEar.curve[1][15]);
                            wrdc_center_right17 = Convert.ToInt32(curveDataRightEar.curve[1][15]);


                            // curve[2] fills the big fields, matching the big series drawn from
                            // the same array.
                            Wrdc_big_right1 = Convert.ToInt32(curveDataRightEar.curve[2][0]);
                            Wrdc_big_right2 = Convert.ToInt32(curveDataRightEar.curve[2][1]);
                            Wrdc_big_right3 = Convert.ToInt32(curveDataRightEar.curve[2][2]);
                            Wrdc_big_right4 = Convert.ToInt32(curveDataRightEar.curve[2][3]);
                            Wrdc_big_right5 = Convert.ToInt32(curveDataRightEar.curve[2][4]);
                            Wrdc_big_right6 = Convert.ToInt32(curveDataRightEar.curve[2][5]);
                            Wrdc_big_right7 = Convert.ToInt32(curveDataRightEar.curve[2][6]);
                            Wrdc_big_right8 = Convert.ToInt32(curveDataRightEar.curve[2][7]);
                            Wrdc_big_right9 = Convert.ToInt32(curveDataRightEar.curve[2][8]);
                            Wrdc_big_right10 = Convert.ToInt32(curveDataRightEar.curve[2][9]);
                            Wrdc_big_right11 = Convert.ToInt32(curveDataRightEar.curve[2][10]);
                            Wrdc_big_right12 = Convert.ToInt32(curveDataRightEar.curve[2][11]);
                            Wrdc_big_right13 = Convert.ToInt32(curveDataRightEar.curve[2][12]);
                            Wrdc_big_right14 = Convert.ToInt32(curveDataRightEar.curve[2][13]);
                            Wrdc_big_right15 = Convert.ToInt32(curveDataRightEar.curve[2][14]);
                            Wrdc_big_right16 = Convert.ToInt32(curveDataRightEar.curve[2][15]);
                            Wrdc_big_right17 = Convert.ToInt32(curveDataRightEar.curve[2][15]);
                        }
                        else
                        {
                            // This branch does the same as the one above with curveGain in place
                            // of curve. Its items are passed straight to ObservablePoint, so each
                            // curveGain entry must convert implicitly to the point's y value.
                            observableValuesbigright.Clear();
                            int r = 0;
                            // The big series again takes index 2, then center index 1, then small
                            // index 0, with the same 500-step x positions as in the curve branch.
                            foreach (var item in curveDataRightEar.curveGain[2])
                            {
                                var observable = new ObservablePoint(r, item);
                                observableValuesbigright.Add(observable);
                                r += 500;
                            }
                            r = 0;
                            observableValuescenterright.Clear();
                            foreach (var item in curveDataRightEar.curveGain[1])
                            {
                                var observable = new ObservablePoint(r, item);
                                observableValuescenterright.Add(observable);
                                r += 500;
                            }
                            r = 0;
                            observableValuessmallright.Clear();
                            foreach (var item in curveDataRightEar.curveGain[0])
                            {
                                var observable = new ObservablePoint(r, item);
                                observableValuessmallright.Add(observable);
                                r += 500;
                            }
                            // MPO values still come from yMax in gain mode. Only the three curve
                            // rows and series differ between the two branches.
                            Wrdc_mpo_right1 = Convert.ToInt32(curveDataRightEar.yMax[0]);
                            Wrdc_mpo_right2 = Convert.ToInt32(curveDataRightEar.yMax[1]);
                            Wrdc_mpo_right3 = Convert.ToInt32(curveDataRightEar.yMax[2]);
                            Wrdc_mpo_right4 = Convert.ToInt32(curveDataRightEar.yMax[3]);
                            Wrdc_mpo_right5 = Convert.ToInt32(curveDataRightEar.yMax[4]);
                            Wrdc_mpo_right6 = Convert.ToInt32(curveDataRightEar.yMax[5]);
                            Wrdc_mpo_right7 = Convert.ToInt32(curveDataRightEar.yMax[6]);
                            Wrdc_mpo_right8 = Convert.ToInt32(curveDataRightEar.yMax[7]);
                            Wrdc_mpo_right9 = Convert.ToInt32(curveDataRightEar.yMax[8]);
                            Wrdc_mpo_right10 = Convert.ToInt32(curveDataRightEar.yMax[9]);
                            Wrdc_mpo_right11 = Convert.ToInt32(curveDataRightEar.yMax[10]);
                            Wrdc_mpo_right12 = Convert.ToInt32(curveDataRightEar.yMax[11]);
                            Wrdc_mpo_right13 = Convert.ToInt32(curveDataRightEar.yMax[12]);
                            Wrdc_mpo_right14 = Convert.ToInt32(curveDataRightEar.yMax[13]);
                            Wrdc_mpo_right15 = Convert.ToInt32(curveDataRightEar.yMax[14]);
                            Wrdc_mpo_right16 = Convert.ToInt32(curveDataRightEar.yMax[15]);
                            Wrdc_mpo_right17 = Convert.ToInt32(curveDataRightEar.yMax[15]);

                            // Ratio handling matches the curve branch, including the repeat of
                            // index 15 for the seventeenth field.
                            wrdc_cr_right1 = Convert.ToDouble(curveDataRightEar.ratio[0]);
                            wrdc_cr_right2 = Convert.ToDouble(curveDataRightEar.ratio[1]);
                            wrdc_cr_right3 = Convert.ToDouble(curveDataRightEar.ratio[2]);
                            wrdc_cr_right4 = Convert.ToDouble(curveDataRightEar.ratio[3]);
                            wrdc_cr_right5 = Convert.ToDouble(curveDataRightEar.ratio[4]);
                            wrdc_cr_right6 = Convert.ToDouble(curveDataRightEar.ratio[5]);
                            wrdc_cr_right7 = Convert.ToDouble(curveDataRightEar.ratio[6]);
                            wrdc_cr_right8 = Convert.ToDouble(curveDataRightEar.ratio[7]);
                            wrdc_cr_right9 = Convert.ToDouble(curveDataRightEar.ratio[8]);
                            wrdc_cr_right10 = Convert.ToDouble(curveDataRightEar.ratio[9]);
                            wrdc_cr_right11 = Convert.ToDouble(curveDataRightEar.ratio[10]);
                            wrdc_cr_right12 = Convert.ToDouble(curveDataRightEar.ratio[11]);
                            wrdc_cr_right13 = Convert.ToDouble(curveDataRightEar.ratio[12]);
                            wrdc_cr_right14 = Convert.ToDouble(curveDataRightEar.ratio[13]);
                            wrdc_cr_right15 = Convert.ToDouble(curveDataRightEar.ratio[14]);
                            wrdc_cr_right16 = Convert.ToDouble(curveDataRightEar.ratio[15]);
                            wrdc_cr_right17 = Convert.ToDouble(curveDataRightEar.ratio[15]);

                            // The small, center and big fields now come from curveGain[0], [1] and
                            // [2]. They use the same Convert.ToInt32 rounding, so 12.5 becomes 12
                            // and 13.5 becomes 14.
                            Wrdc_small_right1 = Convert.ToInt32(curveDataRightEar.curveGain[0][0]);
                            Wrdc_small_right2 = Convert.ToInt32(curveDataRightEar.curveGain[0][1]);
                            Wrdc_small_right3 = Convert.ToInt32(curveDataRightEar.curveGain[0][2]);
                            Wrdc_small_right4 = Convert.ToInt32(curveDataRightEar.curveGain[0][3]);
                            Wrdc_small_right5 = Convert.ToInt32(curveDataRightEar.curveGain[0][4]);
                            Wrdc_small_right6 = Convert.ToInt32(curveDataRightEar.curveGain[0][5]);
                            Wrdc_small_right7 = Convert.ToInt32(curveDataRightEar.curveGain[0][6]);
                            Wrdc_small_right8 = Convert.ToInt32(curveDataRightEar.curveGain[0][7]);
                            Wrdc_small_right9 = Convert.ToInt32(curveDataRightEar.curveGain[0][8]);
                            Wrdc_small_right10 = Convert.ToInt32(curveDataRightEar.curveGain[0][9]);
                            Wrdc_small_right11 = Convert.ToInt32(curveDataRightEar.curveGain[0][10]);
                            Wrdc_small_right12 = Convert.ToInt32(curveDataRightEar.curveGain[0][11]);
                            Wrdc_small_right13 = Convert.ToInt32(curveDataRightEar.curveGain[0][12]);
                            Wrdc_small_right14 = Convert.ToInt32(curveDataRightEar.curveGain[0][13]);
                            Wrdc_small_right15 = Convert.ToInt32(curveDataRightEar.curveGain[0][14]);
                            Wrdc_small_right16 = Convert.ToInt32(curveDataRightEar.curveGain[0][15]);
                            Wrdc_small_right17 = Convert.ToInt32(curveDataRightEar.curveGain[0][15]);

                            wrdc_center_right1 = Convert.ToInt32(curveDataRightEar.curveGain[1][0]);
                            wrdc_center_right2 = Convert.ToInt32(curveDataRightEar.curveGain[1][1]);
                            wrdc_center_right3 = Convert.ToInt32(curveDataRightEar.curveGain[1][2]);
                            wrdc_center_right4 = Convert.ToInt32(curveDataRightEar.curveGain[1][3]);
                            wrdc_center_right5 = Convert.ToInt32(curveDataRightEar.curveGain[1][4]);
                            wrdc_center_right6 = Convert.ToInt32(curveDataRightEar.curveGain[1][5]);
                            wrdc_center_right7 = Convert.ToInt32(curveDataRightEar.curveGain[1][6]);
                            wrdc_center_right8 = Convert.ToInt32(curveDataRightEar.curveGain[1][7]);
                            wrdc_center_right9 = Convert.ToInt32(curveDataRightEar.curveGain[1][8]);
                            wrdc_center_right10 = Convert.ToInt32(curveDataRightEar.curveGain[1][9]);
                            wrdc_center_right11 = Convert.ToInt32(curveDataRightEar.curveGain[1][10]);
                            wrdc_center_right12 = Convert.ToInt32(curveDataRightEar.curveGain[1][11]);
                            wrdc_center_right13 = Convert.ToInt32(curveDataRightEar.curveGain[1][12]);
                            wrdc_center_right14 = Convert.ToInt32(curveDataRightEar.curveGain[1][13]);
                            wrdc_center_right15 = Convert.ToInt32(curveDataRightEar.curveGain[1][14]);
                            wrdc_center_right16 = Convert.ToInt32(curveDataRightEar.curveGain[1][15]);
                            wrdc_center_right17 = Convert.ToInt32(curveDataRightEar.curveGain[1][15]);


                            // The big gain row also needs at least 16 entries in curveGain[2]; a
                            // shorter array ends in the catch after the earlier rows were already
                            // written.
                            Wrdc_big_right1 = Convert.ToInt32(curveDataRightEar.curveGain[2][0]);
                            Wrdc_big_right2 = Convert.ToInt32(curveDataRightEar.curveGain[2][1]);
                            Wrdc_big_right3 = Convert.ToInt32(curveDataRightEar.curveGain[2][2]);
                            Wrdc_big_right4 = Convert.ToInt32(curveDataRightEar.curveGain[2][3]);
                            Wrdc_big_right5 = Convert.ToInt32(curveDataRightEar.curveGain[2][4]);
                            Wrdc_big_right6 = Convert.ToInt32(curveDataRightEar.curveGain[2][5]);
                            Wrdc_big_right7 = Convert.ToInt32(curveDataRightEar.curveGain[2][6]);
                            Wrdc_big_right8 = Convert.ToInt32(curveDataRightEar.curveGain[2][7]);
                            Wrdc_big_right9 = Convert.ToInt32(curveDataRightEar.curveGain[2][8]);
                            Wrdc_big_right10 = Convert.ToInt32(curveDataRightEar.curveGain[2][9]);
                            Wrdc_big_right11 = Convert.ToInt32(curveDataRightEar.curveGain[2][10]);
                            Wrdc_big_right12 = Convert.ToInt32(curveDataRightEar.curveGain[2][11]);
                            Wrdc_big_right13 = Convert.ToInt32(curveDataRightEar.curveGain[2][12]);
                            Wrdc_big_right14 = Convert.ToInt32(curveDataRightEar.curveGain[2][13]);
                            Wrdc_big_right15 = Convert.ToInt32(curveDataRightEar.curveGain[2][14]);
                            Wrdc_big_right16 = Convert.ToInt32(curveDataRightEar.curveGain[2][15]);
                            Wrdc_big_right17 = Convert.ToInt32(curveDataRightEar.curveGain[2][15]);
                        }

                        // The configuration returned by the service replaces the stored right-ear
                        // one, so the next request for this ear sends the updated configuration.
                        // If the reply's cfg is null, the next call skips the right ear at the
                        // null check above.
                        MianViewModel.VM.ASPinfoModel_right = curveDataRightEar.cfg;
                        ///设置Mpo值和牵引力
                        model1.protocolIndexs = curveDataRightEar.protocolIndexs;
                        // model1 collects what setMpoWrdc receives for the right ear: the reply's
                        // protocolIndexs and the same cfg object just stored on MianViewModel.VM.
                        model1.cfg = curveDataRightEar.cfg;
                    }
                }

                // Left-ear handling runs after the right-ear block whatever the right flag was,
                // and it reuses the request object already filled for the right ear.
                if (left == 1)//左耳
                {
                    // A null left-ear configuration skips this block, and the left series and
                    // fields stay as they were.
                    if (MianViewModel.VM.ASPinfoModel_left != null)
                    {
                        // model on the shared request is overwritten here, so the right ear's
                        // model name is never sent with the left request. The same empty-string
                        // fallback applies when nothing is selected or the name is blank.
                        if (MianViewModel.VM.overall_selectItemleft != null)
                        {
                            if (!string.IsNullOrWhiteSpace(MianViewModel.VM.overall_selectItemleft.modelName))
                            {
                                curveDataInfoDTO.model = MianViewModel.VM.overall_selectItemleft.modelName;
                            }
                            else
                            {
                                curveDataInfoDTO.model = "";
                            }
                        }
                        else
                        {
                            curveDataInfoDTO.model = "";
                        }
                        // cfg is switched to the left-ear configuration before the second call.
                        // All other request values are the ones already set before the right-ear
                        // call.
                        curveDataInfoDTO.cfg = MianViewModel.VM.ASPinfoModel_left;
                        // This is a second, separate service call. If it fails, control reaches
                        // the catch after the right ear has already been fully updated.
                        var curveDataLeftEar = IAlgorithmServices.curveData(curveDataInfoDTO);

                        // The same choice is made as for the right ear: ID 1 uses curve, and
                        // anything else uses curveGain.
                        if (SelectLocation.ID == 1)
                        {
                            // The left series get the same 500-step x positions as the right, so
                            // left and right curves share x values and can be compared point by
                            // point.
                            int r = 0;
                            // Clearing before refilling keeps the left series from growing on each
                            // call.
                            observableValuesbigleft.Clear();
                            foreach (var item in curveDataLeftEar.curve[2])
                            {
                                var observable = new ObservablePoint(r, item);
                                observableValuesbigleft.Add(observable);
                                r += 500;
                            }
                            r = 0;
                            observableValuescenterleft.Clear();
                            foreach (var item in curveDataLeftEar.curve[1])
                            {
                                var observable = new ObservablePoint(r, item);
                                observableValuescenterleft.Add(observable);
                                r += 500;
                            }
                            r = 0;
                            observableValuessmallleft.Clear();
                            foreach (var item in curveDataLeftEar.curve[0])
                            {
                                var observable = new ObservablePoint(r, item);
                                observableValuessmallleft.Add(observable);
                                r += 500;
                            }
                            // The left MPO, ratio and curve fields follow the right ear's index
                            // mapping: indexes 0 to 15 go into fields 1 to 16, and index 15 goes
                            // again into field 17.
                            Wrdc_mpo_left1 = Convert.ToInt32(curveDataLeftEar.yMax[0]);
                            Wrdc_mpo_left2 = Convert.ToInt32(curveDataLeftEar.yMax[1]);
                            Wrdc_mpo_left3 = Convert.ToInt32(curveDataLeftEar.yMax[2]);
                            Wrdc_mpo_left4 = Convert.ToInt32(curveDataLeftEar.yMax[3]);
                            Wrdc_mpo_left5 = Convert.ToInt32(curveDataLeftEar.yMax[4]);
                            Wrdc_mpo_left6 = Convert.ToInt32(curveDataLeftEar.yMax[5]);
                            Wrdc_mpo_left7 = Convert.ToInt32(curveDataLeftEar.yMax[6]);
                            Wrdc_mpo_left8 = Convert.ToInt32(curveDataLeftEar.yMax[7]);
                            Wrdc_mpo_left9 = Convert.ToInt32(curveDataLeftEar.yMax[8]);
                            Wrdc_mpo_left10 = Convert.ToInt32(curveDataLeftEar.yMax[9]);
                            Wrdc_mpo_left11 = Convert.ToInt32(curveDataLeftEar.yMax[10]);
                            Wrdc_mpo_left12 = Convert.ToInt32(curveDataLeftEar.yMax[11]);
                            Wrdc_mpo_left13 = Convert.ToInt32(curveDataLeftEar.yMax[12]);
                            Wrdc_mpo_left14 = Convert.ToInt32(curveDataLeftEar.yMax[13]);
                            Wrdc_mpo_left15 = Convert.ToInt32(curveDataLeftEar.yMax[14]);
                            Wrdc_mpo_left16 = Convert.ToInt32(curveDataLeftEar.yMax[15]);
                            Wrdc_mpo_left17 = Convert.ToInt32(curveDataLeftEar.yMax[15]);

                            // Left ratios are stored as doubles without rounding.
                            wrdc_cr_left1 = Convert.ToDouble(curveDataLeftEar.ratio[0]);
                            wrdc_cr_left2 = Convert.ToDouble(curveDataLeftEar.ratio[1]);
                            wrdc_cr_left3 = Convert.ToDouble(curveDataLeftEar.ratio[2]);
                            wrdc_cr_left4 = Convert.ToDouble(curveDataLeftEar.ratio[3]);
                            wrdc_cr_left5 = Convert.ToDouble(curveDataLeftEar.ratio[4]);
                            wrdc_cr_left6 = Convert.ToDouble(curveDataLeftEar.ratio[5]);
                            wrdc_cr_left7 = Convert.ToDouble(curveDataLeftEar.ratio[6]);
                            wrdc_cr_left8 = Convert.ToDouble(curveDataLeftEar.ratio[7]);
                            wrdc_cr_left9 = Convert.ToDouble(curveDataLeftEar.ratio[8]);
                            wrdc_cr_left10 = Convert.ToDouble(curveDataLeftEar.ratio[9]);
                            wrdc_cr_left11 = Convert.ToDouble(curveDataLeftEar.ratio[10]);
                            wrdc_cr_left12 = Convert.ToDouble(curveDataLeftEar.ratio[11]);
                            wrdc_cr_left13 = Convert.ToDouble(curveDataLeftEar.ratio[12]);
                            wrdc_cr_left14 = Convert.ToDouble(curveDataLeftEar.ratio[13]);
                            wrdc_cr_left15 = Convert.ToDouble(curveDataLeftEar.ratio[14]);
                            wrdc_cr_left16 = Convert.ToDouble(curveDataLeftEar.ratio[15]);
                            wrdc_cr_left17 = Convert.ToDouble(curveDataLeftEar.ratio[15]);

                            // The small row comes from curve[0], the center row from curve[1] and
                            // the big row from curve[2], each rounded by Convert.ToInt32.
                            Wrdc_small_left1 = Convert.ToInt32(curveDataLeftEar.curve[0][0]);
                            Wrdc_small_left2 = Convert.ToInt32(curveDataLeftEar.curve[0][1]);
                            Wrdc_small_left3 = Convert.ToInt32(curveDataLeftEar.curve[0][2]);
                            Wrdc_small_left4 = Convert.ToInt32(curveDataLeftEar.curve[0][3]);
                            Wrdc_small_left5 = Convert.ToInt32(curveDataLeftEar.curve[0][4]);
                            Wrdc_small_left6 = Convert.ToInt32(curveDataLeftEar.curve[0][5]);
                            Wrdc_small_left7 = Convert.ToInt32(curveDataLeftEar.curve[0][6]);
                            Wrdc_small_left8 = Convert.ToInt32(curveDataLeftEar.curve[0][7]);
                            Wrdc_small_left9 = Convert.ToInt32(curveDataLeftEar.curve[0][8]);
                            Wrdc_small_left10 = Convert.ToInt32(curveDataLeftEar.curve[0][9]);
                            Wrdc_small_left11 = Convert.ToInt32(curveDataLeftEar.curve[0][10]);
                            Wrdc_small_left12 = Convert.ToInt32(curveDataLeftEar.curve[0][11]);
                            Wrdc_small_left13 = Convert.ToInt32(curveDataLeftEar.curve[0][12]);
                            Wrdc_small_left14 = Convert.ToInt32(curveDataLeftEar.curve[0][13]);
                            Wrdc_small_left15 = Convert.ToInt32(curveDataLeftEar.curve[0][14]);
                            Wrdc_small_left16 = Convert.ToInt32(curveDataLeftEar.curve[0][15]);
                            Wrdc_small_left17 = Convert.ToInt32(curveDataLeftEar.curve[0][15]);

                            Wrdc_center_left1 = Convert.ToInt32(curveDataLeftEar.curve[1][0]);
                            Wrdc_center_left2 = Convert.ToInt32(curveDataLeftEar.curve[1][1]);
                            Wrdc_center_left3 = Convert.ToInt32(curveDataLeftEar.curve[1][2]);
                            Wrdc_center_left4 = Convert.ToInt32(curveDataLeftEar.curve[1][3]);
                            Wrdc_center_left5 = Convert.ToInt32(curveDataLeftEar.curve[1][4]);
                            Wrdc_center_left6 = Convert.ToInt32(curveDataLeftEar.curve[1][5]);
                            Wrdc_center_left7 = Convert.ToInt32(curveDataLeftEar.curve[1][6]);
                            Wrdc_center_left8 = Convert.ToInt32(curveDataLeftEar.curve[1][7]);
                            Wrdc_center_left9 = Convert.ToInt32(curveDataLeftEar.curve[1][8]);
                            Wrdc_center_left10 = Convert.ToInt32(curveDataLeftEar.curve[1][9]);
                            Wrdc_center_left11 = Convert.ToInt32(curveDataLeftEar.curve[1][10]);
                            Wrdc_center_left12 = Convert.ToInt32(curveDataLeftEar.curve[1][11]);
                            Wrdc_center_left13 = Convert.ToInt32(curveDataLeftEar.curve[1][12]);
                            Wrdc_center_left14 = Convert.ToInt32(curveDataLeftEar.curve[1][13]);
                            Wrdc_center_left15 = Convert.ToInt32(curveDataLeftEar.curve[1][14]);
                            Wrdc_center_left16 = Convert.ToInt32(curveDataLeftEar.curve[1][15]);
                            Wrdc_center_left17 = Convert.ToInt32(curveDataLeftEar.curve[1][15]);

                            // The big row reads index 15 twice as well, so curve[2] needs at least
                            // 16 entries.
                            Wrdc_big_left1 = Convert.ToInt32(curveDataLeftEar.curve[2][0]);
                            Wrdc_big_left2 = Convert.ToInt32(curveDataLeftEar.curve[2][1]);
                            Wrdc_big_left3 = Convert.ToInt32(curveDataLeftEar.curve[2][2]);
                            Wrdc_big_left4 = Convert.ToInt32(curveDataLeftEar.curve[2][3]);
                            Wrdc_big_left5 = Convert.ToInt32(curveDataLeftEar.curve[2][4]);
                            Wrdc_big_left6 = Convert.ToInt32(curveDataLeftEar.curve[2][5]);
                            Wrdc_big_left7 = Convert.ToInt32(curveDataLeftEar.curve[2][6]);
                            Wrdc_big_left8 = Convert.ToInt32(curveDataLeftEar.curve[2][7]);
                            Wrdc_big_left9 = Convert.ToInt32(curveDataLeftEar.curve[2][8]);
                            Wrdc_big_left10 = Convert.ToInt32(curveDataLeftEar.curve[2][9]);
                            Wrdc_big_left11 = Convert.ToInt32(curveDataLeftEar.curve[2][10]);
                            Wrdc_big_left12 = Convert.ToInt32(curveDataLeftEar.curve[2][11]);
                            Wrdc_big_left13 = Convert.ToInt32(curveDataLeftEar.curve[2][12]);
                            Wrdc_big_left14 = Convert.ToInt32(curveDataLeftEar.curve[2][13]);
                            Wrdc_big_left15 = Convert.ToInt32(curveDataLeftEar.curve[2][14]);
                            Wrdc_big_left16 = Convert.ToInt32(curveDataLeftEar.curve[2][15]);
                            Wrdc_big_left17 = Convert.ToInt32(curveDataLeftEar.curve[2][15]);
                        }
                        else
                        {
                            // This is the gain-mode counterpart for the left ear. It reads
                            // curveGain in the same 2, 1, 0 order for the big, center and small
                            // series.
                            int r = 0;
                            observableValuesbigleft.Clear();
                            foreach (var item in curveDataLeftEar.curveGain[2])
                            {
                                var observable = new ObservablePoint(r, item);
                                observableValuesbigleft.Add(observable);
                                r += 500;
                            }
                            r = 0;
                            observableValuescenterleft.Clear();
                            foreach (var item in curveDataLeftEar.curveGain[1])
                            {
                                var observable = new ObservablePoint(r, item);
                                observableValuescenterleft.Add(observable);
                                r += 500;
                            }
                            r = 0;
                            observableValuessmallleft.Clear();
                            foreach (var item in curveDataLeftEar.curveGain[0])
                            {
                                var observable = new ObservablePoint(r, item);
                                observableValuessmallleft.Add(observable);
                                r += 500;
                            }
                            // yMax and ratio come from the same arrays as in the left curve
                            // branch; only the curve source changes.
                            Wrdc_mpo_left1 = Convert.ToInt32(curveDataLeftEar.yMax[0]);
                            Wrdc_mpo_left2 = Convert.ToInt32(curveDataLeftEar.yMax[1]);
                            Wrdc_mpo_left3 = Convert.ToInt32(curveDataLeftEar.yMax[2]);
                            Wrdc_mpo_left4 = Convert.ToInt32(curveDataLeftEar.yMax[3]);
                            Wrdc_mpo_left5 = Convert.ToInt32(curveDataLeftEar.yMax[4]);
                            Wrdc_mpo_left6 = Convert.ToInt32(curveDataLeftEar.yMax[5]);
                            Wrdc_mpo_left7 = Convert.ToInt32(curveDataLeftEar.yMax[6]);
                            Wrdc_mpo_left8 = Convert.ToInt32(curveDataLeftEar.yMax[7]);
                            Wrdc_mpo_left9 = Convert.ToInt32(curveDataLeftEar.yMax[8]);
                            Wrdc_mpo_left10 = Convert.ToInt32(curveDataLeftEar.yMax[9]);
                            Wrdc_mpo_left11 = Convert.ToInt32(curveDataLeftEar.yMax[10]);
                            Wrdc_mpo_left12 = Convert.ToInt32(curveDataLeftEar.yMax[11]);
                            Wrdc_mpo_left13 = Convert.ToInt32(curveDataLeftEar.yMax[12]);
                            Wrdc_mpo_left14 = Convert.ToInt32(curveDataLeftEar.yMax[13]);
                            Wrdc_mpo_left15 = Convert.ToInt32(curveDataLeftEar.yMax[14]);
                            Wrdc_mpo_left16 = Convert.ToInt32(curveDataLeftEar.yMax[15]);
                            Wrdc_mpo_left17 = Convert.ToInt32(curveDataLeftEar.yMax[15]);

                            wrdc_cr_left1 = Convert.ToDouble(curveDataLeftEar.ratio[0]);
                            wrdc_cr_left2 = Convert.ToDouble(curveDataLeftEar.ratio[1]);
                            wrdc_cr_left3 = Convert.ToDouble(curveDataLeftEar.ratio[2]);
                            wrdc_cr_left4 = Convert.ToDouble(curveDataLeftEar.ratio[3]);
                            wrdc_cr_left5 = Convert.ToDouble(curveDataLeftEar.ratio[4]);
                            wrdc_cr_left6 = Convert.ToDouble(curveDataLeftEar.ratio[5]);
                            wrdc_cr_left7 = Convert.ToDouble(curveDataLeftEar.ratio[6]);
                            wrdc_cr_left8 = Convert.ToDouble(curveDataLeftEar.ratio[7]);
                            wrdc_cr_left9 = Convert.ToDouble(curveDataLeftEar.ratio[8]);
                            wrdc_cr_left10 = Convert.ToDouble(curveDataLeftEar.ratio[9]);
                            wrdc_cr_left11 = Convert.ToDouble(curveDataLeftEar.ratio[10]);
                            wrdc_cr_left12 = Convert.ToDouble(curveDataLeftEar.ratio[11]);
                            wrdc_cr_left13 = Convert.ToDouble(curveDataLeftEar.ratio[12]);
                            wrdc_cr_left14 = Convert.ToDouble(curveDataLeftEar.ratio[13]);
                            wrdc_cr_left15 = Convert.ToDouble(curveDataLeftEar.ratio[14]);
                            wrdc_cr_left16 = Convert.ToDouble(curveDataLeftEar.ratio[15]);
                            wrdc_cr_left17 = Convert.ToDouble(curveDataLeftEar.ratio[15]);

                            // Left per-band gain values: curveGain[0] goes to small, [1] to center
                            // and [2] to big, with field 17 copying index 15.
                            Wrdc_small_left1 = Convert.ToInt32(curveDataLeftEar.curveGain[0][0]);
                            Wrdc_small_left2 = Convert.ToInt32(curveDataLeftEar.curveGain[0][1]);
                            Wrdc_small_left3 = Convert.ToInt32(curveDataLeftEar.curveGain[0][2]);
                            Wrdc_small_left4 = Convert.ToInt32(curveDataLeftEar.curveGain[0][3]);
                            Wrdc_small_left5 = Convert.ToInt32(curveDataLeftEar.curveGain[0][4]);
                            Wrdc_small_left6 = Convert.ToInt32(curveDataLeftEar.curveGain[0][5]);
                            Wrdc_small_left7 = Convert.ToInt32(curveDataLeftEar.curveGain[0][6]);
                            Wrdc_small_left8 = Convert.ToInt32(curveDataLeftEar.curveGain[0][7]);
                            Wrdc_small_left9 = Convert.ToInt32(curveDataLeftEar.curveGain[0][8]);
                            Wrdc_small_left10 = Convert.ToInt32(curveDataLeftEar.curveGain[0][9]);
                            Wrdc_small_left11 = Convert.ToInt32(curveDataLeftEar.curveGain[0][10]);
                            Wrdc_small_left12 = Convert.ToInt32(curveDataLeftEar.curveGain[0][11]);
                            Wrdc_small_left13 = Convert.ToInt32(curveDataLeftEar.curveGain[0][12]);
                            Wrdc_small_left14 = Convert.ToInt32(curveDataLeftEar.curveGain[0][13]);
                            Wrdc_small_left15 = Convert.ToInt32(curveDataLeftEar.curveGain[0][14]);
                            Wrdc_small_left16 = Convert.ToInt32(curveDataLeftEar.curveGain[0][15]);
                            Wrdc_small_left17 = Convert.ToInt32(curveDataLeftEar.curveGain[0][15]);

                            Wrdc_center_left1 = Convert.ToInt32(curveDataLeftEar.curveGain[1][0]);
                            Wrdc_center_left2 = Convert.ToInt32(curveDataLeftEar.curveGain[1][1]);
                            Wrdc_center_left3 = Convert.ToInt32(curveDataLeftEar.curveGain[1][2]);
                            Wrdc_center_left4 = Convert.ToInt32(curveDataLeftEar.curveGain[1][3]);
                            Wrdc_center_left5 = Convert.ToInt32(curveDataLeftEar.curveGain[1][4]);
                            Wrdc_center_left6 = Convert.ToInt32(curveDataLeftEar.curveGain[1][5]);
                            Wrdc_center_left7 = Convert.ToInt32(curveDataLeftEar.curveGain[1][6]);
                            Wrdc_center_left8 = Convert.ToInt32(curveDataLeftEar.curveGain[1][7]);
                            Wrdc_center_left9 = Convert.ToInt32(curveDataLeftEar.curveGain[1][8]);
                            Wrdc_center_left10 = Convert.ToInt32(curveDataLeftEar.curveGain[1][9]);
                            Wrdc_center_left11 = Convert.ToInt32(curveDataLeftEar.curveGain[1][10]);
                            Wrdc_center_left12 = Convert.ToInt32(curveDataLeftEar.curveGain[1][11]);
                            Wrdc_center_left13 = Convert.ToInt32(curveDataLeftEar.curveGain[1][12]);
                            Wrdc_center_left14 = Convert.ToInt32(curveDataLeftEar.curveGain[1][13]);
                            Wrdc_center_left15 = Convert.ToInt32(curveDataLeftEar.curveGain[1][14]);
                            Wrdc_center_left16 = Convert.ToInt32(curveDataLeftEar.curveGain[1][15]);
                            Wrdc_center_left17 = Convert.ToInt32(curveDataLeftEar.curveGain[1][15]);

                            // After this row, every left field has been set from one reply, so the
                            // left rows never mix values from two requests.
                            Wrdc_big_left1 = Convert.ToInt32(curveDataLeftEar.curveGain[2][0]);
                            Wrdc_big_left2 = Convert.ToInt32(curveDataLeftEar.curveGain[2][1]);
                            Wrdc_big_left3 = Convert.ToInt32(curveDataLeftEar.curveGain[2][2]);
                            Wrdc_big_left4 = Convert.ToInt32(curveDataLeftEar.curveGain[2][3]);
                            Wrdc_big_left5 = Convert.ToInt32(curveDataLeftEar.curveGain[2][4]);
                            Wrdc_big_left6 = Convert.ToInt32(curveDataLeftEar.curveGain[2][5]);
                            Wrdc_big_left7 = Convert.ToInt32(curveDataLeftEar.curveGain[2][6]);
                            Wrdc_big_left8 = Convert.ToInt32(curveDataLeftEar.curveGain[2][7]);
                            Wrdc_big_left9 = Convert.ToInt32(curveDataLeftEar.curveGain[2][8]);
                            Wrdc_big_left10 = Convert.ToInt32(curveDataLeftEar.curveGain[2][9]);
                            Wrdc_big_left11 = Convert.ToInt32(curveDataLeftEar.curveGain[2][10]);
                            Wrdc_big_left12 = Convert.ToInt32(curveDataLeftEar.curveGain[2][11]);
                            Wrdc_big_left13 = Convert.ToInt32(curveDataLeftEar.curveGain[2][12]);
                            Wrdc_big_left14 = Convert.ToInt32(curveDataLeftEar.curveGain[2][13]);
                            Wrdc_big_left15 = Convert.ToInt32(curveDataLeftEar.curveGain[2][14]);
                            Wrdc_big_left16 = Convert.ToInt32(curveDataLeftEar.curveGain[2][15]);
                            Wrdc_big_left17 = Convert.ToInt32(curveDataLeftEar.curveGain[2][15]);
                        }

                        // The reply's left-ear configuration is stored for later requests, as is
                        // done for the right ear; a null cfg makes the next call skip the left
                        // ear.
                        MianViewModel.VM.ASPinfoModel_left = curveDataLeftEar.cfg;
                        ///设置Mpo值和牵引力
                        model2.protocolIndexs = curveDataLeftEar.protocolIndexs;
                        // model2 gets the left reply's protocolIndexs and cfg. model1 always
                        // stands for the right ear and model2 for the left, regardless of which
                        // ears ran.
                        model2.cfg = curveDataLeftEar.cfg;
                    }
                }
                // This line is reached only when both ear blocks finished without an exception. It
                // always receives both models, including an empty one for a skipped ear; with both
                // flags off, both models are empty.
                mpoWrdcCalled = true;
                setMpoWrdc(model1, model2);
            }
            catch (System.Exception ex)
            {
                // A right ear whose stored configuration was already replaced is still sent.
                if (!mpoWrdcCalled && model1.cfg != null)
                {
                    setMpoWrdc(model1, model2);
                }
                // Any failure ends here: the service call, a null reply, a short array or a
                // conversion. The message text is looked up by key in the third merged resource
                // dictionary, so that dictionary's position matters and it must hold this key. A
                // missing key gives null, and ToString on it would throw from inside the catch.
                string text = Application.Current.Resources.MergedDictionaries[2][ "Failed to obtain gain curve, reason"].ToString();
                // Only the localized text is shown; the exception's own message is not included.
                // Series, fields or stored configuration updated before the failure are not rolled
                // back.
                Growl.Info(text + "", "");
            }
        }
    }
}
