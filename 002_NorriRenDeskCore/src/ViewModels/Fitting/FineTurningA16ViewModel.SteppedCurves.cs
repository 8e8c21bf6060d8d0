/*
 * Requests fresh curves from the algorithm service for the right ear, then the left ear, and
 * copies each response into that ear's chart series and per-band fields. One request object is
 * built per call and reused for both ears, with only the ear-specific fields overwritten before
 * the second request. After each ear's response, the returned configuration is written back into
 * that ear's ASP info. That stored value is what the next call sends, so successive calls chain
 * configurations. Finally both ears' protocol indexes and configurations go to setMpoWrdc. Any
 * exception anywhere stops the rest of the work and is shown as a notification; a right ear whose
 * configuration was already stored is still sent to setMpoWrdc.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using NorriRen.Net.Model.Data;
using NorriRen.Net.Model.ViewModels.DTO;
using NorriRen.Region.IServices;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media.TextFormatting;

namespace NorriRen.Desk.Core.ViewModels.Fitting
{
    public partial class FineTurningA16ViewModel : ObservableObject
    {
        /// <summary>
        /// Runs on the calling thread from start to end, because curveDataA16 is called
        /// synchronously. The right ear is handled before the left, and an ear is handled only when
        /// its flag is exactly 1 and its ASP info and that info's cfg are not null. The three band
        /// arrays and the MPO list of each ear are passed to the service by reference as given,
        /// with no length or null check here. The parameters xx and po are copied into the request
        /// unchanged.
        /// </summary>
        public void GetYMaxVauleByPo(int xx, int po, int datas, int left, int right, int[] bigvalusleft, int[] bigvaluesright, int[] centervalusleft, int[] centervalusringt, int[] smallvalusleft, int[] smallvalusright, List<int> Mpovalueleft, List<int> Mpoalueright)
        {
            // Filled only when the matching ear is processed. An ear that is skipped still
            // passes a freshly constructed, empty instance to setMpoWrdc.
            Assistant_FittingModelA16 assistant_FittingModelLeft = new Assistant_FittingModelA16();
            Assistant_FittingModelA16 assistant_FittingModelLRight = new Assistant_FittingModelA16();
            bool mpoWrdcCalled = false;
            try
            {
                // Created once per call and shared by both ear requests, so the left request
                // overwrites model, data, mpoList and cfg left by the right request. The remaining
                // fields keep the values set here.
                curveDataInfoDTOA16 result = new curveDataInfoDTOA16();
                // Both ear requests from one call carry this same identifier, because it is
                // assigned once before either ear is handled.
                result.requestId = Guid.NewGuid();
                result.xx = xx;
                result.po = po;
                // Fixed at 2 for every request made by this method, whatever the ears or device
                // selection.
                result.chipType = 2;
                // model here is the class member, not either per-ear response named model below,
                // because those locals exist only inside their own blocks.
                result.mode = model;


                // Any value other than 1 skips the right ear entirely, including 0 and 2, and
                // leaves its charts, fields and stored configuration untouched.
                if (right == 1)
                {
                    // Both the ASP info and its cfg must exist, because the request reads cfg.cfg
                    // from it and the response is written back to the same place. If either is
                    // null, the right ear is skipped with no message.
                    if (MianViewModel.VM.ASPinfoModel_right_A16 != null)
                    {
                        if (MianViewModel.VM.ASPinfoModel_right_A16.cfg != null)
                        {
                            // The sub-model name is sent only when a right-side selection exists
                            // and its name holds some non-whitespace text. A missing selection, a
                            // null name and a blank name all send an empty string.
                            if (MianViewModel.VM.overall_selectItemright != null)
                            {
                                if (!string.IsNullOrWhiteSpace(MianViewModel.VM.overall_selectItemright.subModelName))
                                {
                                    result.model = MianViewModel.VM.overall_selectItemright.subModelName;
                                }
                                else
                                {
                                    result.model = "";
                                }
                            }
                            else
                            {
                                result.model = "";
                            }
                            // The request lists the right ear's bands as big, then center, then
                            // small. The response below is read the other way round, with curve
                            // row 0 feeding the small fields and row 2 feeding the big ones.
                            List<int[]> data = new List<int[]>();
                            data.Add(bigvaluesright);
                            data.Add(centervalusringt);
                            data.Add(smallvalusright);
                            result.data = data;
                            // The list itself is handed over, not a copy, so any change the
                            // service or a later caller makes to it is shared with the caller's
                            // list.
                            result.mpoList = Mpoalueright;
                            // Sends the configuration stored from the previous response, or
                            // whatever the ASP info held at first, so each request builds on the
                            // last result for this ear.
                            result.cfg = MianViewModel.VM.ASPinfoModel_right_A16.cfg.cfg;
                            // The response is used without a null check. A null response, or a
                            // missing curve, curveGain, yMax or ratio, throws here or below and
                            // lands in the catch, skipping the left ear as well.
                            var model = IAlgorithmServices.curveDataA16(result);
                            // When ID is 1, the charts and band fields use the response's curve
                            // rows. For any other ID they use curveGain. yMax and ratio are copied
                            // the same way in both branches.
                            if (SelectLocation.ID == 1)
                            {
                                // Points are spaced 500 apart on the x axis starting at 0, so a
                                // row of 16 values is plotted at 0, 500, 1000 and on up to 7500.
                                // The index is reset to 0 before each row so all three series
                                // share the same x positions.
                                int index = 0;
                                // Cleared first so the series holds only this response's points.
                                // Without it, the new points would follow the old ones, with x
                                // values starting again at 0.
                                observableValuesbigright.Clear();
                                // Row 2 feeds the big series, row 1 the center series and row 0
                                // the small series.
                                foreach (double i in model.curve[2])
                                {
                                    var observablePoint1 = new LiveChartsCore.Defaults.ObservablePoint(index, i);
                                    observableValuesbigright.Add(observablePoint1);
                                    index = index + 500;
                                }
                                index = 0;
                                observableValuescenterright.Clear();
                                foreach (double i in model.curve[1])
                                {
                                    var observablePoint1 = new LiveChartsCore.Defaults.ObservablePoint(index, i);
                                    observableValuescenterright.Add(observablePoint1);
                                    index = index + 500;
                                }
                                index = 0;
                                observableValuessmallright.Clear();
                                foreach (double i in model.curve[0])
                                {
                                    var observablePoint1 = new LiveChartsCore.Defaults.ObservablePoint(index, i);
                                    observableValuessmallright.Add(observablePoint1);
                                    index = index + 500;
                                }

                                // Convert.ToInt32 rounds a double to the nearest integer and sends
                                // halves to the even neighbour. So 95.5 becomes 96 and 94.5
                                // becomes 94, and a value outside the int range throws into the
                                // catch.
                                Wrdc_mpo_right1 = Convert.ToInt32(model.yMax[0]);
                                Wrdc_mpo_right2 = Convert.ToInt32(model.yMax[1]);
                                Wrdc_mpo_right3 = Convert.ToInt32(model.yMax[2]);
                                Wrdc_mpo_right4 = Convert.ToInt32(model.yMax[3]);
                                Wrdc_mpo_right5 = Convert.ToInt32(model.yMax[4]);
                                Wrdc_mpo_right6 = Convert.ToInt32(model.yMax[5]);
                                Wrdc_mpo_right7 = Convert.ToInt32(model.yMax[6]);
                                Wrdc_mpo_right8 = Convert.ToInt32(model.yMax[7]);
                                Wrdc_mpo_right9 = Convert.ToInt32(model.yMax[8]);
                                Wrdc_mpo_right10 = Convert.ToInt32(model.yMax[9]);
                                Wrdc_mpo_right11 = Convert.ToInt32(model.yMax[10]);
                                Wrdc_mpo_right12 = Convert.ToInt32(model.yMax[11]);
                                Wrdc_mpo_right13 = Convert.ToInt32(model.yMax[12]);
                                Wrdc_mpo_right14 = Convert.ToInt32(model.yMax[13]);
                                Wrdc_mpo_right15 = Convert.ToInt32(model.yMax[14]);
                                Wrdc_mpo_right16 = Convert.ToInt32(model.yMax[15]);
                                // The seventeenth field has no index of its own and is given index
                                // 15, the same value as the sixteenth field. The same holds for
                                // every seventeenth field below.
                                Wrdc_mpo_right17 = Convert.ToInt32(model.yMax[15]);

                                // Ratios are kept as doubles, so unlike the MPO and gain fields
                                // they are not rounded.
                                wrdc_cr_right1 = Convert.ToDouble(model.ratio[0]);
                                wrdc_cr_right2 = Convert.ToDouble(model.ratio[1]);
                                wrdc_cr_right3 = Convert.ToDouble(model.ratio[2]);
                                wrdc_cr_right4 = Convert.ToDouble(model.ratio[3]);
                                wrdc_cr_right5 = Convert.ToDouble(model.ratio[4]);
                                wrdc_cr_right6 = Convert.ToDouble(model.ratio[5]);
                                wrdc_cr_right7 = Convert.ToDouble(model.ratio[6]);
                                wrdc_cr_right8 = Convert.ToDouble(model.ratio[7]);
                                wrdc_cr_right9 = Convert.ToDouble(model.ratio[8]);
                                wrdc_cr_right10 = Convert.ToDouble(model.ratio[9]);
                                wrdc_cr_right11 = Convert.ToDouble(model.ratio[10]);
                                wrdc_cr_right12 = Convert.ToDouble(model.ratio[11]);
                                wrdc_cr_right13 = Convert.ToDouble(model.ratio[12]);
                                wrdc_cr_right14 = Convert.ToDouble(model.ratio[13]);
                                wrdc_cr_right15 = Convert.ToDouble(model.ratio[14]);
                                wrdc_cr_right16 = Convert.ToDouble(model.ratio[15]);
                                wrdc_cr_right17 = Convert.ToDouble(model.ratio[15]);

                                // The small fields come from row 0, the same row drawn on the
                                // small series. Every field is set through its property, one at a
                                // time.
                                Wrdc_small_right1 = Convert.ToInt32(model.curve[0][0]);
                                Wrdc_small_right2 = Convert.ToInt32(model.curve[0][1]);
                                Wrdc_small_right3 = Convert.ToInt32(model.curve[0][2]);
                                Wrdc_small_right4 = Convert.ToInt32(model.curve[0][3]);
                                Wrdc_small_right5 = Convert.ToInt32(model.curve[0][4]);
                                Wrdc_small_right6 = Convert.ToInt32(model.curve[0][5]);
                                Wrdc_small_right7 = Convert.ToInt32(model.curve[0][6]);
                                Wrdc_small_right8 = Convert.ToInt32(model.curve[0][7]);
                                Wrdc_small_right9 = Convert.ToInt32(model.curve[0][8]);
                                Wrdc_small_right10 = Convert.ToInt32(model.curve[0][9]);
                                Wrdc_small_right11 = Convert.ToInt32(model.curve[0][10]);
                                Wrdc_small_right12 = Convert.ToInt32(model.curve[0][11]);
                                Wrdc_small_right13 = Convert.ToInt32(model.curve[0][12]);
                                Wrdc_small_right14 = Convert.ToInt32(model.curve[0][13]);
                                Wrdc_small_right15 = Convert.ToInt32(model.curve[0][14]);
                                Wrdc_small_right16 = Convert.ToInt32(model.curve[0][15]);
                                Wrdc_small_right17 = Convert.ToInt32(model.curve[0][15]);


                                // The center fields come from row 1, matching the center series
                                // drawn above.
                                wrdc_center_right1 = Convert.ToInt32(model.curve[1][0]);
                                wrdc_center_right2 = Convert.ToInt32(model.curve[1][1]);
                                wrdc_center_right3 = Convert.ToInt32(model.curve[1][2]);
                                wrdc_center_right4 = Convert.ToInt32(model.curve[1][3]);
                                wrdc_center_right5 = Convert.ToInt32(model.curve[1][4]);
                                wrdc_center_right6 = Convert.ToInt32(model.curve[1][5]);
                                wrdc_center_right7 = Convert.ToInt32(model.curve[1][6]);
                                wrdc_center_right8 = Convert.ToInt32(model.curve[1][7]);
                                wrdc_center_right9 = Convert.ToInt32(model.curve[1][8]);
                                wrdc_center_right10 = Convert.ToInt32(model.curve[1][9]);
                                wrdc_center_right11 = Convert.ToInt32(model.curve[1][10]);
                                wrdc_center_right12 = Convert.ToInt32(model.curve[1][11]);
                                wrdc_center_right13 = Convert.ToInt32(model.curve[1][12]);
                                wrdc_center_right14 = Convert.ToInt32(model.curve[1][13]);
                                wrdc_center_right15 = Convert.ToInt32(model.curve[1][14]);
                                wrdc_center_right16 = Convert.ToInt32(model.curve[1][15]);
                                wrdc_center_right17 = Convert.ToInt32(model.curve[1][15]);


                                // The big fields come from row 2, matching the big series drawn
                                // above.
                                Wrdc_big_right1 = Convert.ToInt32(model.curve[2][0]);
                                Wrdc_big_right2 = Convert.ToInt32(model.curve[2][1]);
                                Wrdc_big_right3 = Convert.ToInt32(model.curve[2][2]);
                                Wrdc_big_right4 = Convert.ToInt32(model.curve[2][3]);
                                Wrdc_big_right5 = Convert.ToInt32(model.curve[2][4]);
                                Wrdc_big_right6 = Convert.ToInt32(model.curve[2][5]);
                                Wrdc_big_right7 = Convert.ToInt32(model.curve[2][6]);
                                Wrdc_big_right8 = Convert.ToInt32(model.curve[2][7]);
                                Wrdc_big_right9 = Convert.ToInt32(model.curve[2][8]);
                                Wrdc_big_right10 = Convert.ToInt32(model.curve[2][9]);
                                Wrdc_big_right11 = Convert.ToInt32(model.curve[2][10]);
                                Wrdc_big_right12 = Convert.ToInt32(model.curve[2][11]);
                                Wrdc_big_right13 = Convert.ToInt32(model.curve[2][12]);
                                Wrdc_big_right14 = Convert.ToInt32(model.curve[2][13]);
                                Wrdc_big_right15 = Convert.ToInt32(model.curve[2][14]);
                                Wrdc_big_right16 = Convert.ToInt32(model.curve[2][15]);
                                Wrdc_big_right17 = Convert.ToInt32(model.curve[2][15]);
                            }
                            else
                            {
                                // This branch is the same as the one above, except that the series
                                // and the small, center and big fields come from curveGain instead
                                // of curve. It is taken for every ID other than 1.
                                int index = 0;
                                observableValuesbigright.Clear();
                                // Row 2 of curveGain feeds the big series, as in the curve branch,
                                // so the series and band fields keep the same row-to-level mapping
                                // whichever source is chosen.
                                foreach (double i in model.curveGain[2])
                                {
                                    var observablePoint1 = new LiveChartsCore.Defaults.ObservablePoint(index, i);
                                    observableValuesbigright.Add(observablePoint1);
                                    index = index + 500;
                                }
                                index = 0;
                                observableValuescenterright.Clear();
                                foreach (double i in model.curveGain[1])
                                {
                                    var observablePoint1 = new LiveChartsCore.Defaults.ObservablePoint(index, i);
                                    observableValuescenterright.Add(observablePoint1);
                                    index = index + 500;
                                }
                                index = 0;
                                observableValuessmallright.Clear();
                                foreach (double i in model.curveGain[0])
                                {
                                    var observablePoint1 = new LiveChartsCore.Defaults.ObservablePoint(index, i);
                                    observableValuessmallright.Add(observablePoint1);
                                    index = index + 500;
                                }
                                // The MPO fields come from yMax in this branch as well, so
                                // switching ID changes only the plotted and per-band gain values,
                                // not the MPO or ratio fields.
                                Wrdc_mpo_right1 = Convert.ToInt32(model.yMax[0]);
                                Wrdc_mpo_right2 = Convert.ToInt32(model.yMax[1]);
                                Wrdc_mpo_right3 = Convert.ToInt32(model.yMax[2]);
                                Wrdc_mpo_right4 = Convert.ToInt32(model.yMax[3]);
                                Wrdc_mpo_right5 = Convert.ToInt32(model.yMax[4]);
                                Wrdc_mpo_right6 = Convert.ToInt32(model.yMax[5]);
                                Wrdc_mpo_right7 = Convert.ToInt32(model.yMax[6]);
                                Wrdc_mpo_right8 = Convert.ToInt32(model.yMax[7]);
                                Wrdc_mpo_right9 = Convert.ToInt32(model.yMax[8]);
                                Wrdc_mpo_right10 = Convert.ToInt32(model.yMax[9]);
                                Wrdc_mpo_right11 = Convert.ToInt32(model.yMax[10]);
                                Wrdc_mpo_right12 = Convert.ToInt32(model.yMax[11]);
                                Wrdc_mpo_right13 = Convert.ToInt32(model.yMax[12]);
                                Wrdc_mpo_right14 = Convert.ToInt32(model.yMax[13]);
                                Wrdc_mpo_right15 = Convert.ToInt32(model.yMax[14]);
                                Wrdc_mpo_right16 = Convert.ToInt32(model.yMax[15]);
                                Wrdc_mpo_right17 = Convert.ToInt32(model.yMax[15]);

                                // The ratios come from the same ratio array as in the curve
                                // branch.
                                wrdc_cr_right1 = Convert.ToDouble(model.ratio[0]);
                                wrdc_cr_right2 = Convert.ToDouble(model.ratio[1]);
                                wrdc_cr_right3 = Convert.ToDouble(model.ratio[2]);
                                wrdc_cr_right4 = Convert.ToDouble(model.ratio[3]);
                                wrdc_cr_right5 = Convert.ToDouble(model.ratio[4]);
                                wrdc_cr_right6 = Convert.ToDouble(model.ratio[5]);
                                wrdc_cr_right7 = Convert.ToDouble(model.ratio[6]);
                                wrdc_cr_right8 = Convert.ToDouble(model.ratio[7]);
                                wrdc_cr_right9 = Convert.ToDouble(model.ratio[8]);
                                wrdc_cr_right10 = Convert.ToDouble(model.ratio[9]);
                                wrdc_cr_right11 = Convert.ToDouble(model.ratio[10]);
                                wrdc_cr_right12 = Convert.ToDouble(model.ratio[11]);
                                wrdc_cr_right13 = Convert.ToDouble(model.ratio[12]);
                                wrdc_cr_right14 = Convert.ToDouble(model.ratio[13]);
                                wrdc_cr_right15 = Convert.ToDouble(model.ratio[14]);
                                wrdc_cr_right16 = Convert.ToDouble(model.ratio[15]);
                                wrdc_cr_right17 = Convert.ToDouble(model.ratio[15]);

                                // These values are rounded the same way as the chart points drawn
                                // from curveGain above. Each field takes row 0 at its own index,
                                // with the seventeenth repeating index 15.
                                Wrdc_small_right1 = Convert.ToInt32(model.curveGain[0][0]);
                                Wrdc_small_right2 = Convert.ToInt32(model.curveGain[0][1]);
                                Wrdc_small_right3 = Convert.ToInt32(model.curveGain[0][2]);
                                Wrdc_small_right4 = Convert.ToInt32(model.curveGain[0][3]);
                                Wrdc_small_right5 = Convert.ToInt32(model.curveGain[0][4]);
                                Wrdc_small_right6 = Convert.ToInt32(model.curveGain[0][5]);
                                Wrdc_small_right7 = Convert.ToInt32(model.curveGain[0][6]);
                                Wrdc_small_right8 = Convert.ToInt32(model.curveGain[0][7]);
                                Wrdc_small_right9 = Convert.ToInt32(model.curveGain[0][8]);
                                Wrdc_small_right10 = Convert.ToInt32(model.curveGain[0][9]);
                                Wrdc_small_right11 = Convert.ToInt32(model.curveGain[0][10]);
                                Wrdc_small_right12 = Convert.ToInt32(model.curveGain[0][11]);
                                Wrdc_small_right13 = Convert.ToInt32(model.curveGain[0][12]);
                                Wrdc_small_right14 = Convert.ToInt32(model.curveGain[0][13]);
                                Wrdc_small_right15 = Convert.ToInt32(model.curveGain[0][14]);
                                Wrdc_small_right16 = Convert.ToInt32(model.curveGain[0][15]);
                                Wrdc_small_right17 = Convert.ToInt32(model.curveGain[0][15]);


                                // Center fields from row 1 of curveGain.
                                wrdc_center_right1 = Convert.ToInt32(model.curveGain[1][0]);
                                wrdc_center_right2 = Convert.ToInt32(model.curveGain[1][1]);
                                wrdc_center_right3 = Convert.ToInt32(model.curveGain[1][2]);
                                wrdc_center_right4 = Convert.ToInt32(model.curveGain[1][3]);
                                wrdc_center_right5 = Convert.ToInt32(model.curveGain[1][4]);
                                wrdc_center_right6 = Convert.ToInt32(model.curveGain[1][5]);
                                wrdc_center_right7 = Convert.ToInt32(model.curveGain[1][6]);
                                wrdc_center_right8 = Convert.ToInt32(model.curveGain[1][7]);
                                wrdc_center_right9 = Convert.ToInt32(model.curveGain[1][8]);
                                wrdc_center_right10 = Convert.ToInt32(model.curveGain[1][9]);
                                wrdc_center_right11 = Convert.ToInt32(model.curveGain[1][10]);
                                wrdc_center_right12 = Convert.ToInt32(model.curveGain[1][11]);
                                wrdc_center_right13 = Convert.ToInt32(model.curveGain[1][12]);
                                wrdc_center_right14 = Convert.ToInt32(model.curveGain[1][13]);
                                wrdc_center_right15 = Convert.ToInt32(model.curveGain[1][14]);
                                wrdc_center_right16 = Convert.ToInt32(model.curveGain[1][15]);
                                wrdc_center_right17 = Convert.ToInt32(model.curveGain[1][15]);


                                // Big fields from row 2 of curveGain.
                                Wrdc_big_right1 = Convert.ToInt32(model.curveGain[2][0]);
                                Wrdc_big_right2 = Convert.ToInt32(model.curveGain[2][1]);
                                Wrdc_big_right3 = Convert.ToInt32(model.curveGain[2][2]);
                                Wrdc_big_right4 = Convert.ToInt32(model.curveGain[2][3]);
                                Wrdc_big_right5 = Convert.ToInt32(model.curveGain[2][4]);
                                Wrdc_big_right6 = Convert.ToInt32(model.curveGain[2][5]);
                                Wrdc_big_right7 = Convert.ToInt32(model.curveGain[2][6]);
                                Wrdc_big_right8 = Convert.ToInt32(model.curveGain[2][7]);
                                Wrdc_big_right9 = Convert.ToInt32(model.curveGain[2][8]);
                                Wrdc_big_right10 = Convert.ToInt32(model.curveGain[2][9]);
                                Wrdc_big_right11 = Convert.ToInt32(model.curveGain[2][10]);
                                Wrdc_big_right12 = Convert.ToInt32(model.curveGain[2][11]);
                                Wrdc_big_right13 = Convert.ToInt32(model.curveGain[2][12]);
                                Wrdc_big_right14 = Convert.ToInt32(model.curveGain[2][13]);
                                Wrdc_big_right15 = Convert.ToInt32(model.curveGain[2][14]);
                                Wrdc_big_right16 = Convert.ToInt32(model.curveGain[2][15]);
                                Wrdc_big_right17 = Convert.ToInt32(model.curveGain[2][15]);
                            }
                            // Stores the returned configuration in place of the one sent. This is
                            // what the next call for this ear will send, so it must run only after
                            // a complete response. If anything above threw, it is skipped and the
                            // old configuration stays.
                            MianViewModel.VM.ASPinfoModel_right_A16.cfg.cfg = model.cfg;
                            // Keeps the right ear's returned protocol indexes and configuration
                            // together for setMpoWrdc after both ears are done.
                            assistant_FittingModelLRight.protocolIndexs = model.protocolIndexs;
                            assistant_FittingModelLRight.cfg = model.cfg;
                        }
                    }
                }
                // Runs after the right ear and reuses the same request object. Every ear-specific
                // field is reassigned below, so the right ear's data, MPO list, model name and
                // configuration are not sent for the left ear. Only one ear is sent when just one
                // flag is 1, and neither when both are other values.
                if (left == 1)
                {
                    if (MianViewModel.VM.ASPinfoModel_left_A16 != null)
                    {
                        if (MianViewModel.VM.ASPinfoModel_left_A16.cfg != null)
                        {
                            // The same fallback as the right ear, read from the left-side
                            // selection. An empty string is sent when the selection is missing or
                            // its name is blank.
                            if (MianViewModel.VM.overall_selectItemleft != null)
                            {
                                if (!string.IsNullOrWhiteSpace(MianViewModel.VM.overall_selectItemleft.subModelName))
                                {
                                    result.model = MianViewModel.VM.overall_selectItemleft.subModelName;
                                }
                                else
                                {
                                    result.model = "";
                                }
                            }
                            else
                            {
                                result.model = "";
                            }
                            // The same big, center, small order as the right ear, built from the
                            // left arrays, with the response read in reverse row order below.
                            List<int[]> data = new List<int[]>();
                            data.Add(bigvalusleft);
                            data.Add(centervalusleft);
                            data.Add(smallvalusleft);
                            result.data = data;
                            // As on the right, the caller's list is passed by reference.
                            result.mpoList = Mpovalueleft;
                            // The left ear's stored configuration from its previous response,
                            // independent of the right ear's.
                            result.cfg = MianViewModel.VM.ASPinfoModel_left_A16.cfg.cfg;
                            // A separate service call for the left ear, made only after the right
                            // ear's work has finished without throwing.
                            var model = IAlgorithmServices.curveDataA16(result);
                            // The same source choice as the right ear. ID is read again here, so a
                            // change between the two reads would give the ears different sources.
                            if (SelectLocation.ID == 1)
                            {
                                // Left series use the same 500-step x spacing starting at 0 as the
                                // right series, so both ears plot on matching x positions.
                                int index = 0;
                                observableValuesbigleft.Clear();
                                foreach (double i in model.curve[2])
                                {
                                    var observablePoint1 = new LiveChartsCore.Defaults.ObservablePoint(index, i);
                                    observableValuesbigleft.Add(observablePoint1);
                                    index = index + 500;
                                }
                                index = 0;
                                observableValuescenterleft.Clear();
                                foreach (double i in model.curve[1])
                                {
                                    var observablePoint1 = new LiveChartsCore.Defaults.ObservablePoint(index, i);
                                    observableValuescenterleft.Add(observablePoint1);
                                    index = index + 500;
                                }
                                index = 0;
                                observableValuessmallleft.Clear();
                                foreach (double i in model.curve[0])
                                {
                                    var observablePoint1 = new LiveChartsCore.Defaults.ObservablePoint(index, i);
                                    observableValuessmallleft.Add(observablePoint1);
                                    index = index + 500;
                                }
                                // Left MPO fields take yMax in the same way, with the same
                                // half-to-even rounding and the same need for at least 16 entries.
                                Wrdc_mpo_left1 = Convert.ToInt32(model.yMax[0]);
                                Wrdc_mpo_left2 = Convert.ToInt32(model.yMax[1]);
                                Wrdc_mpo_left3 = Convert.ToInt32(model.yMax[2]);
                                Wrdc_mpo_left4 = Convert.ToInt32(model.yMax[3]);
                                Wrdc_mpo_left5 = Convert.ToInt32(model.yMax[4]);
                                Wrdc_mpo_left6 = Convert.ToInt32(model.yMax[5]);
                                Wrdc_mpo_left7 = Convert.ToInt32(model.yMax[6]);
                                Wrdc_mpo_left8 = Convert.ToInt32(model.yMax[7]);
                                Wrdc_mpo_left9 = Convert.ToInt32(model.yMax[8]);
                                Wrdc_mpo_left10 = Convert.ToInt32(model.yMax[9]);
                                Wrdc_mpo_left11 = Convert.ToInt32(model.yMax[10]);
                                Wrdc_mpo_left12 = Convert.ToInt32(model.yMax[11]);
                                Wrdc_mpo_left13 = Convert.ToInt32(model.yMax[12]);
                                Wrdc_mpo_left14 = Convert.ToInt32(model.yMax[13]);
                                Wrdc_mpo_left15 = Convert.ToInt32(model.yMax[14]);
                                Wrdc_mpo_left16 = Convert.ToInt32(model.yMax[15]);
                                Wrdc_mpo_left17 = Convert.ToInt32(model.yMax[15]);


                                // Left ratios are stored unrounded as doubles.
                                wrdc_cr_left1 = Convert.ToDouble(model.ratio[0]);
                                wrdc_cr_left2 = Convert.ToDouble(model.ratio[1]);
                                wrdc_cr_left3 = Convert.ToDouble(model.ratio[2]);
                                wrdc_cr_left4 = Convert.ToDouble(model.ratio[3]);
                                wrdc_cr_left5 = Convert.ToDouble(model.ratio[4]);
                                wrdc_cr_left6 = Convert.ToDouble(model.ratio[5]);
                                wrdc_cr_left7 = Convert.ToDouble(model.ratio[6]);
                                wrdc_cr_left8 = Convert.ToDouble(model.ratio[7]);
                                wrdc_cr_left9 = Convert.ToDouble(model.ratio[8]);
                                wrdc_cr_left10 = Convert.ToDouble(model.ratio[9]);
                                wrdc_cr_left11 = Convert.ToDouble(model.ratio[10]);
                                wrdc_cr_left12 = Convert.ToDouble(model.ratio[11]);
                                wrdc_cr_left13 = Convert.ToDouble(model.ratio[12]);
                                wrdc_cr_left14 = Convert.ToDouble(model.ratio[13]);
                                wrdc_cr_left15 = Convert.ToDouble(model.ratio[14]);
                                wrdc_cr_left16 = Convert.ToDouble(model.ratio[15]);
                                wrdc_cr_left17 = Convert.ToDouble(model.ratio[15]);


                                // Left small fields from row 0, which was also drawn on the left
                                // small series.
                                Wrdc_small_left1 = Convert.ToInt32(model.curve[0][0]);
                                Wrdc_small_left2 = Convert.ToInt32(model.curve[0][1]);
                                Wrdc_small_left3 = Convert.ToInt32(model.curve[0][2]);
                                Wrdc_small_left4 = Convert.ToInt32(model.curve[0][3]);
                                Wrdc_small_left5 = Convert.ToInt32(model.curve[0][4]);
                                Wrdc_small_left6 = Convert.ToInt32(model.curve[0][5]);
                                Wrdc_small_left7 = Convert.ToInt32(model.curve[0][6]);
                                Wrdc_small_left8 = Convert.ToInt32(model.curve[0][7]);
                                Wrdc_small_left9 = Convert.ToInt32(model.curve[0][8]);
                                Wrdc_small_left10 = Convert.ToInt32(model.curve[0][9]);
                                Wrdc_small_left11 = Convert.ToInt32(model.curve[0][10]);
                                Wrdc_small_left12 = Convert.ToInt32(model.curve[0][11]);
                                Wrdc_small_left13 = Convert.ToInt32(model.curve[0][12]);
                                Wrdc_small_left14 = Convert.ToInt32(model.curve[0][13]);
                                Wrdc_small_left15 = Convert.ToInt32(model.curve[0][14]);
                                Wrdc_small_left16 = Convert.ToInt32(model.curve[0][15]);
                                Wrdc_small_left17 = Convert.ToInt32(model.curve[0][15]);


                                // Left center fields from row 1. The seventeenth repeats index 15.
                                Wrdc_center_left1 = Convert.ToInt32(model.curve[1][0]);
                                Wrdc_center_left2 = Convert.ToInt32(model.curve[1][1]);
                                Wrdc_center_left3 = Convert.ToInt32(model.curve[1][2]);
                                Wrdc_center_left4 = Convert.ToInt32(model.curve[1][3]);
                                Wrdc_center_left5 = Convert.ToInt32(model.curve[1][4]);
                                Wrdc_center_left6 = Convert.ToInt32(model.curve[1][5]);
                                Wrdc_center_left7 = Convert.ToInt32(model.curve[1][6]);
                                Wrdc_center_left8 = Convert.ToInt32(model.curve[1][7]);
                                Wrdc_center_left9 = Convert.ToInt32(model.curve[1][8]);
                                Wrdc_center_left10 = Convert.ToInt32(model.curve[1][9]);
                                Wrdc_center_left11 = Convert.ToInt32(model.curve[1][10]);
                                Wrdc_center_left12 = Convert.ToInt32(model.curve[1][11]);
                                Wrdc_center_left13 = Convert.ToInt32(model.curve[1][12]);
                                Wrdc_center_left14 = Convert.ToInt32(model.curve[1][13]);
                                Wrdc_center_left15 = Convert.ToInt32(model.curve[1][14]);
                                Wrdc_center_left16 = Convert.ToInt32(model.curve[1][15]);
                                Wrdc_center_left17 = Convert.ToInt32(model.curve[1][15]);


                                // Left big fields from row 2, matching the left big series.
                                Wrdc_big_left1 = Convert.ToInt32(model.curve[2][0]);
                                Wrdc_big_left2 = Convert.ToInt32(model.curve[2][1]);
                                Wrdc_big_left3 = Convert.ToInt32(model.curve[2][2]);
                                Wrdc_big_left4 = Convert.ToInt32(model.curve[2][3]);
                                Wrdc_big_left5 = Convert.ToInt32(model.curve[2][4]);
                                Wrdc_big_left6 = Convert.ToInt32(model.curve[2][5]);
                                Wrdc_big_left7 = Convert.ToInt32(model.curve[2][6]);
                                Wrdc_big_left8 = Convert.ToInt32(model.curve[2][7]);
                                Wrdc_big_left9 = Convert.ToInt32(model.curve[2][8]);
                                Wrdc_big_left10 = Convert.ToInt32(model.curve[2][9]);
                                Wrdc_big_left11 = Convert.ToInt32(model.curve[2][10]);
                                Wrdc_big_left12 = Convert.ToInt32(model.curve[2][11]);
                                Wrdc_big_left13 = Convert.ToInt32(model.curve[2][12]);
                                Wrdc_big_left14 = Convert.ToInt32(model.curve[2][13]);
                                Wrdc_big_left15 = Convert.ToInt32(model.curve[2][14]);
                                Wrdc_big_left16 = Convert.ToInt32(model.curve[2][15]);
                                Wrdc_big_left17 = Convert.ToInt32(model.curve[2][15]);
                            }
                            else
                            {
                                // The left curveGain branch, taken for any ID other than 1. It
                                // mirrors the right ear's branch, with the left series and fields
                                // as targets.
                                int index = 0;
                                observableValuesbigleft.Clear();
                                foreach (double i in model.curveGain[2])
                                {
                                    var observablePoint1 = new LiveChartsCore.Defaults.ObservablePoint(index, i);
                                    observableValuesbigleft.Add(observablePoint1);
                                    index = index + 500;
                                }
                                index = 0;
                                observableValuescenterleft.Clear();
                                foreach (double i in model.curveGain[1])
                                {
                                    var observablePoint1 = new LiveChartsCore.Defaults.ObservablePoint(index, i);
                                    observableValuescenterleft.Add(observablePoint1);
                                    index = index + 500;
                                }
                                index = 0;
                                observableValuessmallleft.Clear();
                                foreach (double i in model.curveGain[0])
                                {
                                    var observablePoint1 = new LiveChartsCore.Defaults.ObservablePoint(index, i);
                                    observableValuessmallleft.Add(observablePoint1);
                                    index = index + 500;
                                }
                                // As on the right, the MPO fields come from yMax in this branch
                                // too, so only the plotted and per-band gain values depend on the
                                // source choice.
                                Wrdc_mpo_left1 = Convert.ToInt32(model.yMax[0]);
                                Wrdc_mpo_left2 = Convert.ToInt32(model.yMax[1]);
                                Wrdc_mpo_left3 = Convert.ToInt32(model.yMax[2]);
                                Wrdc_mpo_left4 = Convert.ToInt32(model.yMax[3]);
                                Wrdc_mpo_left5 = Convert.ToInt32(model.yMax[4]);
                                Wrdc_mpo_left6 = Convert.ToInt32(model.yMax[5]);
                                Wrdc_mpo_left7 = Convert.ToInt32(model.yMax[6]);
                                Wrdc_mpo_left8 = Convert.ToInt32(model.yMax[7]);
                                Wrdc_mpo_left9 = Convert.ToInt32(model.yMax[8]);
                                Wrdc_mpo_left10 = Convert.ToInt32(model.yMax[9]);
                                Wrdc_mpo_left11 = Convert.ToInt32(model.yMax[10]);
                                Wrdc_mpo_left12 = Convert.ToInt32(model.yMax[11]);
                                Wrdc_mpo_left13 = Convert.ToInt32(model.yMax[12]);
                                Wrdc_mpo_left14 = Convert.ToInt32(model.yMax[13]);
                                Wrdc_mpo_left15 = Convert.ToInt32(model.yMax[14]);
                                Wrdc_mpo_left16 = Convert.ToInt32(model.yMax[15]);
                                Wrdc_mpo_left17 = Convert.ToInt32(model.yMax[15]);


                                // The same ratio copy as the curve branch, kept as doubles.
                                wrdc_cr_left1 = Convert.ToDouble(model.ratio[0]);
                                wrdc_cr_left2 = Convert.ToDouble(model.ratio[1]);
                                wrdc_cr_left3 = Convert.ToDouble(model.ratio[2]);
                                wrdc_cr_left4 = Convert.ToDouble(model.ratio[3]);
                                wrdc_cr_left5 = Convert.ToDouble(model.ratio[4]);
                                wrdc_cr_left6 = Convert.ToDouble(model.ratio[5]);
                                wrdc_cr_left7 = Convert.ToDouble(model.ratio[6]);
                                wrdc_cr_left8 = Convert.ToDouble(model.ratio[7]);
                                wrdc_cr_left9 = Convert.ToDouble(model.ratio[8]);
                                wrdc_cr_left10 = Convert.ToDouble(model.ratio[9]);
                                wrdc_cr_left11 = Convert.ToDouble(model.ratio[10]);
                                wrdc_cr_left12 = Convert.ToDouble(model.ratio[11]);
                                wrdc_cr_left13 = Convert.ToDouble(model.ratio[12]);
                                wrdc_cr_left14 = Convert.ToDouble(model.ratio[13]);
                                wrdc_cr_left15 = Convert.ToDouble(model.ratio[14]);
                                wrdc_cr_left16 = Convert.ToDouble(model.ratio[15]);
                                wrdc_cr_left17 = Convert.ToDouble(model.ratio[15]);


                                // Left small fields from row 0 of curveGain, rounded half to even.
                                Wrdc_small_left1 = Convert.ToInt32(model.curveGain[0][0]);
                                Wrdc_small_left2 = Convert.ToInt32(model.curveGain[0][1]);
                                Wrdc_small_left3 = Convert.ToInt32(model.curveGain[0][2]);
                                Wrdc_small_left4 = Convert.ToInt32(model.curveGain[0][3]);
                                Wrdc_small_left5 = Convert.ToInt32(model.curveGain[0][4]);
                                Wrdc_small_left6 = Convert.ToInt32(model.curveGain[0][5]);
                                Wrdc_small_left7 = Convert.ToInt32(model.curveGain[0][6]);
                                Wrdc_small_left8 = Convert.ToInt32(model.curveGain[0][7]);
                                Wrdc_small_left9 = Convert.ToInt32(model.curveGain[0][8]);
                                Wrdc_small_left10 = Convert.ToInt32(model.curveGain[0][9]);
                                Wrdc_small_left11 = Convert.ToInt32(model.curveGain[0][10]);
                                Wrdc_small_left12 = Convert.ToInt32(model.curveGain[0][11]);
                                Wrdc_small_left13 = Convert.ToInt32(model.curveGain[0][12]);
                                Wrdc_small_left14 = Convert.ToInt32(model.curveGain[0][13]);
                                Wrdc_small_left15 = Convert.ToInt32(model.curveGain[0][14]);
                                Wrdc_small_left16 = Convert.ToInt32(model.curveGain[0][15]);
                                Wrdc_small_left17 = Convert.ToInt32(model.curveGain[0][15]);


                                // Left center fields from row 1 of curveGain.
                                Wrdc_center_left1 = Convert.ToInt32(model.curveGain[1][0]);
                                Wrdc_center_left2 = Convert.ToInt32(model.curveGain[1][1]);
                                Wrdc_center_left3 = Convert.ToInt32(model.curveGain[1][2]);
                                Wrdc_center_left4 = Convert.ToInt32(model.curveGain[1][3]);
                                Wrdc_center_left5 = Convert.ToInt32(model.curveGain[1][4]);
                                Wrdc_center_left6 = Convert.ToInt32(model.curveGain[1][5]);
                                Wrdc_center_left7 = Convert.ToInt32(model.curveGain[1][6]);
                                Wrdc_center_left8 = Convert.ToInt32(model.curveGain[1][7]);
                                Wrdc_center_left9 = Convert.ToInt32(model.curveGain[1][8]);
                                Wrdc_center_left10 = Convert.ToInt32(model.curveGain[1][9]);
                                Wrdc_center_left11 = Convert.ToInt32(model.curveGain[1][10]);
                                Wrdc_center_left12 = Convert.ToInt32(model.curveGain[1][11]);
                                Wrdc_center_left13 = Convert.ToInt32(model.curveGain[1][12]);
                                Wrdc_center_left14 = Convert.ToInt32(model.curveGain[1][13]);
                                Wrdc_center_left15 = Convert.ToInt32(model.curveGain[1][14]);
                                Wrdc_center_left16 = Convert.ToInt32(model.curveGain[1][15]);
                                Wrdc_center_left17 = Convert.ToInt32(model.curveGain[1][15]);


                                // Left big fields from row 2 of curveGain. The seventeenth again
                                // repeats index 15.
                                Wrdc_big_left1 = Convert.ToInt32(model.curveGain[2][0]);
                                Wrdc_big_left2 = Convert.ToInt32(model.curveGain[2][1]);
                                Wrdc_big_left3 = Convert.ToInt32(model.curveGain[2][2]);
                                Wrdc_big_left4 = Convert.ToInt32(model.curveGain[2][3]);
                                Wrdc_big_left5 = Convert.ToInt32(model.curveGain[2][4]);
                                Wrdc_big_left6 = Convert.ToInt32(model.curveGain[2][5]);
                                Wrdc_big_left7 = Convert.ToInt32(model.curveGain[2][6]);
                                Wrdc_big_left8 = Convert.ToInt32(model.curveGain[2][7]);
                                Wrdc_big_left9 = Convert.ToInt32(model.curveGain[2][8]);
                                Wrdc_big_left10 = Convert.ToInt32(model.curveGain[2][9]);
                                Wrdc_big_left11 = Convert.ToInt32(model.curveGain[2][10]);
                                Wrdc_big_left12 = Convert.ToInt32(model.curveGain[2][11]);
                                Wrdc_big_left13 = Convert.ToInt32(model.curveGain[2][12]);
                                Wrdc_big_left14 = Convert.ToInt32(model.curveGain[2][13]);
                                Wrdc_big_left15 = Convert.ToInt32(model.curveGain[2][14]);
                                Wrdc_big_left16 = Convert.ToInt32(model.curveGain[2][15]);
                                Wrdc_big_left17 = Convert.ToInt32(model.curveGain[2][15]);
                            }
                            // Writes the left ear's returned configuration back so its next
                            // request sends it. It is reached only when every copy above
                            // succeeded.
                            MianViewModel.VM.ASPinfoModel_left_A16.cfg.cfg = model.cfg;
                            // These left-ear values go to setMpoWrdc together with the right
                            // ear's.
                            assistant_FittingModelLeft.protocolIndexs = model.protocolIndexs;
                            assistant_FittingModelLeft.cfg = model.cfg;
                        }
                    }
                }
                // Called after both ears, even when neither was processed. In that case both
                // arguments are the empty instances created at the top. The right-ear model is the
                // first argument and the left-ear model the second.
                mpoWrdcCalled = true;
                setMpoWrdc(assistant_FittingModelLRight, assistant_FittingModelLeft);
                // Passes the class member model, the same value sent as the request mode, not
                // either ear's response. It runs only when neither ear's work threw.
                GetEqByinitialize(model);
            }
            catch (Exception ex)
            {
                // A right ear whose stored configuration was already replaced is still sent.
                if (!mpoWrdcCalled && assistant_FittingModelLRight.cfg != null)
                {
                    setMpoWrdc(assistant_FittingModelLRight, assistant_FittingModelLeft);
                }
                // Takes the third merged resource dictionary of the application and looks up the
                // message by its English key. This is the text shown to the user.
                ResourceDictionary r = Application.Current.Resources.MergedDictionaries[2];
                // The exception's own message is appended to the looked-up text, so a service
                // failure, a short response array and an overflow all show their specific reason.
                string str = r["Failed to obtain gain curve, reason:"].ToString() + ex.Message;

                // The failure is only shown as a notification. Nothing is rethrown, so the caller
                // cannot tell that the curves or configuration were not updated.
                HandyControl.Controls.Growl.Info(str);
            }
        }
    }
}
