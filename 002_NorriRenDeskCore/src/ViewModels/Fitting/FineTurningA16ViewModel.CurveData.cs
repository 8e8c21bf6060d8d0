/*
 * Works out the fine-tuning curves for both ears from the configuration held on MianViewModel.VM,
 * then loads the results into this view model's chart series and per-band fields. GetCurveData
 * fills one request object and sends it to IAlgorithmServices.curveDataA16, first for the right
 * ear and then for the left. Each ear runs only when its ASPinfoModel_*_A16 and that model's cfg
 * are present. The argument picks which returned arrays are shown: curve when it is 0, curveGain
 * otherwise. The configuration returned by each call replaces that ear's stored cfg, so the next
 * call starts from the updated state.
 */
using System;
using System.Collections.Generic;
using CommunityToolkit.Mvvm.ComponentModel;
using NorriRen.Net.Model.ViewModels.DTO;
using LiveChartsCore;
using LiveChartsCore.Defaults;

namespace NorriRen.Desk.Core.ViewModels.Fitting
{
    public partial class FineTurningA16ViewModel : ObservableObject
    {
        /// <summary>
        /// Runs the same sequence for each ear: pick the model name, attach that ear's cfg, call
        /// curveDataA16, then copy the chosen curves into three chart series and the per-band
        /// fields, and finally store the returned cfg back. tpye only selects the source arrays. 0
        /// reads curve, and any other value, negatives included, reads curveGain. yMax and ratio
        /// are read the same way in both branches. An ear whose model or cfg is null is skipped
        /// entirely, so its series and fields keep whatever values they held before.
        /// </summary>
        public void GetCurveData(int tpye)
        {

            // One request object serves both ears. The right-ear block sets model and cfg and
            // sends it, then the left-ear block overwrites those same two members before its own
            // call. Every other member keeps the value set here for both calls.
            Net.Model.ViewModels.DTO.curveDataInfoDTOA16 curveDataInfoDTO = new Net.Model.ViewModels.DTO.curveDataInfoDTOA16();
            // The Guid is generated once per GetCurveData call, so the right and left requests
            // carry the same requestId.
            curveDataInfoDTO.requestId = Guid.NewGuid();
            // xx and po are sent as zero on every request, for both ears and both values of tpye.
            curveDataInfoDTO.xx = 0;
            curveDataInfoDTO.po = 0;
            // An empty list is attached here and never filled in this method, and the same list
            // instance goes out with both requests.
            curveDataInfoDTO.data = new List<int[]>();
            // chipType is a fixed constant on every request, and nothing in this method changes it
            // per ear or per call.
            curveDataInfoDTO.chipType = 2;
            // mode is copied from this view model's model member when GetCurveData starts, so both
            // ears are requested with the same mode even if model changes while the method runs.
            curveDataInfoDTO.mode = model;
            // The right ear is processed only when both its ASPinfoModel_right_A16 and that
            // model's cfg are non-null. If either is missing, the right series, the right fields
            // and the stored right cfg are all left untouched, and execution moves on to the left
            // ear.
            if (MianViewModel.VM.ASPinfoModel_right_A16 != null)
            {
                if (MianViewModel.VM.ASPinfoModel_right_A16.cfg != null)
                {

                    // The request's model gets the selected item's subModelName only when an item
                    // is selected and the name has visible characters. A null selection, a null
                    // name or a whitespace-only name all send an empty string, so model is never
                    // null on the request.
                    if (MianViewModel.VM.overall_selectItemright != null)
                    {
                        if (!string.IsNullOrWhiteSpace(MianViewModel.VM.overall_selectItemright.subModelName))
                        {
                            curveDataInfoDTO.model = MianViewModel.VM.overall_selectItemright.subModelName;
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
                    // The right ear's current cfg.cfg goes into the request as its starting point.
                    // The cfg returned by the service is written back to this same member after
                    // the fields below are filled.
                    curveDataInfoDTO.cfg = MianViewModel.VM.ASPinfoModel_right_A16.cfg.cfg;

                    // Synchronous call, so the chart updates below run only after it returns. The
                    // result must be non-null and must carry yMax, ratio and at least three rows
                    // in the array for the chosen branch, each with at least 16 entries, or the
                    // indexing below throws.
                    Net.Model.Data.curveDataInfoModelA16 curveDataModel =
                        IAlgorithmServices.curveDataA16(curveDataInfoDTO);
                    // A tpye of 0 draws and copies the curve arrays. Any other value takes the
                    // else branch, which reads curveGain instead, while yMax and ratio come from
                    // the same arrays either way.
                    if (tpye == 0)
                    {
                        // size is the X coordinate of each point and grows by 500 per element, so
                        // element i is drawn at 500 × i. Sixteen values, for example, are placed
                        // at 0, 500, …, 7500. The X spacing is fixed here and does not come from
                        // the service.
                        int size = 0;
                        // Clearing first makes the series hold only this call's points. Without
                        // it, each refresh would append another copy of the curve after the old
                        // points. Row 2 of the result feeds the big series, row 1 the center
                        // series and row 0 the small series.
                        observableValuesbigright.Clear();
                        foreach (var item in curveDataModel.curve[2])
                        {
                            ObservablePoint observableValue = null;
                            // Formatting with "0.00" and parsing back rounds each value to two
                            // decimals before plotting, so 23.456 is drawn as 23.46. ToString and
                            // double.Parse both use the current culture, so the decimal separator
                            // survives the round trip.
                            observableValue = new ObservablePoint(size, double.Parse(item.ToString("0.00")));
                            observableValuesbigright.Add(observableValue);
                            size += 500;
                        }

                        // size is reset before each series so that all three curves start at X = 0
                        // and line up point for point on the same X positions.
                        size = 0;
                        observableValuescenterright.Clear();
                        foreach (var item in curveDataModel.curve[1])
                        {
                            ObservablePoint observableValue = null;
                            observableValue = new ObservablePoint(size, double.Parse(item.ToString("0.00")));
                            observableValuescenterright.Add(observableValue);
                            size += 500;
                        }

                        size = 0;
                        observableValuessmallright.Clear();
                        foreach (var item in curveDataModel.curve[0])
                        {
                            ObservablePoint observableValue = null;
                            observableValue = new ObservablePoint(size, double.Parse(item.ToString("0.00")));
                            observableValuessmallright.Add(observableValue);
                            size += 500;
                        }

                        // Each yMax entry is converted to int. For fractional values
                        // Convert.ToInt32 rounds to the nearest integer and sends ties to the even
                        // one, so 97.5 becomes 98 and 96.5 becomes 96. A value beyond the int
                        // range throws OverflowException, which stops the method before cfg is
                        // written back.
                        Wrdc_mpo_right1 = Convert.ToInt32(curveDataModel.yMax[0]);
                        Wrdc_mpo_right2 = Convert.ToInt32(curveDataModel.yMax[1]);
                        Wrdc_mpo_right3 = Convert.ToInt32(curveDataModel.yMax[2]);
                        Wrdc_mpo_right4 = Convert.ToInt32(curveDataModel.yMax[3]);
                        Wrdc_mpo_right5 = Convert.ToInt32(curveDataModel.yMax[4]);
                        Wrdc_mpo_right6 = Convert.ToInt32(curveDataModel.yMax[5]);
                        Wrdc_mpo_right7 = Convert.ToInt32(curveDataModel.yMax[6]);
                        Wrdc_mpo_right8 = Convert.ToInt32(curveDataModel.yMax[7]);
                        Wrdc_mpo_right9 = Convert.ToInt32(curveDataModel.yMax[8]);
                        Wrdc_mpo_right10 = Convert.ToInt32(curveDataModel.yMax[9]);
                        Wrdc_mpo_right11 = Convert.ToInt32(curveDataModel.yMax[10]);
                        Wrdc_mpo_right12 = Convert.ToInt32(curveDataModel.yMax[11]);
                        Wrdc_mpo_right13 = Convert.ToInt32(curveDataModel.yMax[12]);
                        Wrdc_mpo_right14 = Convert.ToInt32(curveDataModel.yMax[13]);
                        Wrdc_mpo_right15 = Convert.ToInt32(curveDataModel.yMax[14]);
                        Wrdc_mpo_right16 = Convert.ToInt32(curveDataModel.yMax[15]);
                        // There are 17 fields but only indexes 0–15 are read, so the 16th and 17th
                        // fields both receive yMax[15]. The same pairing holds for every per-band
                        // group in this method.
                        Wrdc_mpo_right17 = Convert.ToInt32(curveDataModel.yMax[15]);

                        // Ratios are kept as double, unlike the other per-band values, so
                        // fractional compression ratios keep their fraction. The 17th again
                        // repeats ratio[15].
                        wrdc_cr_right1 = Convert.ToDouble(curveDataModel.ratio[0]);
                        wrdc_cr_right2 = Convert.ToDouble(curveDataModel.ratio[1]);
                        wrdc_cr_right3 = Convert.ToDouble(curveDataModel.ratio[2]);
                        wrdc_cr_right4 = Convert.ToDouble(curveDataModel.ratio[3]);
                        wrdc_cr_right5 = Convert.ToDouble(curveDataModel.ratio[4]);
                        wrdc_cr_right6 = Convert.ToDouble(curveDataModel.ratio[5]);
                        wrdc_cr_right7 = Convert.ToDouble(curveDataModel.ratio[6]);
                        wrdc_cr_right8 = Convert.ToDouble(curveDataModel.ratio[7]);
                        wrdc_cr_right9 = Convert.ToDouble(curveDataModel.ratio[8]);
                        wrdc_cr_right10 = Convert.ToDouble(curveDataModel.ratio[9]);
                        wrdc_cr_right11 = Convert.ToDouble(curveDataModel.ratio[10]);
                        wrdc_cr_right12 = Convert.ToDouble(curveDataModel.ratio[11]);
                        wrdc_cr_right13 = Convert.ToDouble(curveDataModel.ratio[12]);
                        wrdc_cr_right14 = Convert.ToDouble(curveDataModel.ratio[13]);
                        wrdc_cr_right15 = Convert.ToDouble(curveDataModel.ratio[14]);
                        wrdc_cr_right16 = Convert.ToDouble(curveDataModel.ratio[15]);
                        wrdc_cr_right17 = Convert.ToDouble(curveDataModel.ratio[15]);
                        // These per-band small values come from the same row 0 that was just
                        // plotted. They are rounded to whole numbers with ties to even, while the
                        // chart shows two decimals, so a plotted 12.35 shows up here as 12.
                        Wrdc_small_right1 = Convert.ToInt32(curveDataModel.curve[0][0]);
                        Wrdc_small_right2 = Convert.ToInt32(curveDataModel.curve[0][1]);
                        Wrdc_small_right3 = Convert.ToInt32(curveDataModel.curve[0][2]);
                        Wrdc_small_right4 = Convert.ToInt32(curveDataModel.curve[0][3]);
                        Wrdc_small_right5 = Convert.ToInt32(curveDataModel.curve[0][4]);
                        Wrdc_small_right6 = Convert.ToInt32(curveDataModel.curve[0][5]);
                        Wrdc_small_right7 = Convert.ToInt32(curveDataModel.curve[0][6]);
                        Wrdc_small_right8 = Convert.ToInt32(curveDataModel.curve[0][7]);
                        Wrdc_small_right9 = Convert.ToInt32(curveDataModel.curve[0][8]);
                        Wrdc_small_right10 = Convert.ToInt32(curveDataModel.curve[0][9]);
                        Wrdc_small_right11 = Convert.ToInt32(curveDataModel.curve[0][10]);
                        Wrdc_small_right12 = Convert.ToInt32(curveDataModel.curve[0][11]);
                        Wrdc_small_right13 = Convert.ToInt32(curveDataModel.curve[0][12]);
                        Wrdc_small_right14 = Convert.ToInt32(curveDataModel.curve[0][13]);
                        Wrdc_small_right15 = Convert.ToInt32(curveDataModel.curve[0][14]);
                        Wrdc_small_right16 = Convert.ToInt32(curveDataModel.curve[0][15]);
                        Wrdc_small_right17 = Convert.ToInt32(curveDataModel.curve[0][15]);
                        // Medium-level band values come from row 1 of curve and use the same
                        // rounding and the same index-15 repeat as the small group.
                        wrdc_center_right1 = Convert.ToInt32(curveDataModel.curve[1][0]);
                        wrdc_center_right2 = Convert.ToInt32(curveDataModel.curve[1][1]);
                        wrdc_center_right3 = Convert.ToInt32(curveDataModel.curve[1][2]);
                        wrdc_center_right4 = Convert.ToInt32(curveDataModel.curve[1][3]);
                        wrdc_center_right5 = Convert.ToInt32(curveDataModel.curve[1][4]);
                        wrdc_center_right6 = Convert.ToInt32(curveDataModel.curve[1][5]);
                        wrdc_center_right7 = Convert.ToInt32(curveDataModel.curve[1][6]);
                        wrdc_center_right8 = Convert.ToInt32(curveDataModel.curve[1][7]);
                        wrdc_center_right9 = Convert.ToInt32(curveDataModel.curve[1][8]);
                        wrdc_center_right10 = Convert.ToInt32(curveDataModel.curve[1][9]);
                        wrdc_center_right11 = Convert.ToInt32(curveDataModel.curve[1][10]);
                        wrdc_center_right12 = Convert.ToInt32(curveDataModel.curve[1][11]);
                        wrdc_center_right13 = Convert.ToInt32(curveDataModel.curve[1][12]);
                        wrdc_center_right14 = Convert.ToInt32(curveDataModel.curve[1][13]);
                        wrdc_center_right15 = Convert.ToInt32(curveDataModel.curve[1][14]);
                        wrdc_center_right16 = Convert.ToInt32(curveDataModel.curve[1][15]);
                        wrdc_center_right17 = Convert.ToInt32(curveDataModel.curve[1][15]);

                        // Loud-level band values come from row 2 of curve. Together with the two
                        // groups above, every plotted row also gets its 17 per-band fields.
                        Wrdc_big_right1 = Convert.ToInt32(curveDataModel.curve[2][0]);
                        Wrdc_big_right2 = Convert.ToInt32(curveDataModel.curve[2][1]);
                        Wrdc_big_right3 = Convert.ToInt32(curveDataModel.curve[2][2]);
                        Wrdc_big_right4 = Convert.ToInt32(curveDataModel.curve[2][3]);
                        Wrdc_big_right5 = Convert.ToInt32(curveDataModel.curve[2][4]);
                        Wrdc_big_right6 = Convert.ToInt32(curveDataModel.curve[2][5]);
                        Wrdc_big_right7 = Convert.ToInt32(curveDataModel.curve[2][6]);
                        Wrdc_big_right8 = Convert.ToInt32(curveDataModel.curve[2][7]);
                        Wrdc_big_right9 = Convert.ToInt32(curveDataModel.curve[2][8]);
                        Wrdc_big_right10 = Convert.ToInt32(curveDataModel.curve[2][9]);
                        Wrdc_big_right11 = Convert.ToInt32(curveDataModel.curve[2][10]);
                        Wrdc_big_right12 = Convert.ToInt32(curveDataModel.curve[2][11]);
                        Wrdc_big_right13 = Convert.ToInt32(curveDataModel.curve[2][12]);
                        Wrdc_big_right14 = Convert.ToInt32(curveDataModel.curve[2][13]);
                        Wrdc_big_right15 = Convert.ToInt32(curveDataModel.curve[2][14]);
                        Wrdc_big_right16 = Convert.ToInt32(curveDataModel.curve[2][15]);
                        Wrdc_big_right17 = Convert.ToInt32(curveDataModel.curve[2][15]);
                    }
                    else
                    {
                        curveDataInfoDTO.cfg = MianViewModel.VM.ASPinfoModel_right_A16.cfg.cfg;
                        // The same plotting steps as the tpye 0 branch, with the same
                        // 500-per-point X spacing and series order, but the Y values come from
                        // curveGain rows 2, 1 and 0.
                        int size = 0;
                        observableValuesbigright.Clear();
                        foreach (var item in curveDataModel.curveGain[2])
                        {
                            ObservablePoint observableValue = null;
                            // Same two-decimal rounding as the curve branch, so 4.678 from
                            // curveGain is plotted as 4.68.
                            observableValue = new ObservablePoint(size, double.Parse(item.ToString("0.00")));
                            observableValuesbigright.Add(observableValue);
                            size += 500;
                        }

                        size = 0;
                        observableValuescenterright.Clear();
                        foreach (var item in curveDataModel.curveGain[1])
                        {
                            ObservablePoint observableValue = null;
                            observableValue = new ObservablePoint(size, double.Parse(item.ToString("0.00")));
                            observableValuescenterright.Add(observableValue);
                            size += 500;
                        }

                        size = 0;
                        observableValuessmallright.Clear();
                        foreach (var item in curveDataModel.curveGain[0])
                        {
                            ObservablePoint observableValue = null;
                            observableValue = new ObservablePoint(size, double.Parse(item.ToString("0.00")));
                            observableValuessmallright.Add(observableValue);
                            size += 500;
                        }

                        // The limit and ratio fields are filled from yMax and ratio exactly as in
                        // the curve branch, so switching tpye changes only the curves and the
                        // small, center and big fields.
                        Wrdc_mpo_right1 = Convert.ToInt32(curveDataModel.yMax[0]);
                        Wrdc_mpo_right2 = Convert.ToInt32(curveDataModel.yMax[1]);
                        Wrdc_mpo_right3 = Convert.ToInt32(curveDataModel.yMax[2]);
                        Wrdc_mpo_right4 = Convert.ToInt32(curveDataModel.yMax[3]);
                        Wrdc_mpo_right5 = Convert.ToInt32(curveDataModel.yMax[4]);
                        Wrdc_mpo_right6 = Convert.ToInt32(curveDataModel.yMax[5]);
                        Wrdc_mpo_right7 = Convert.ToInt32(curveDataModel.yMax[6]);
                        Wrdc_mpo_right8 = Convert.ToInt32(curveDataModel.yMax[7]);
                        Wrdc_mpo_right9 = Convert.ToInt32(curveDataModel.yMax[8]);
                        Wrdc_mpo_right10 = Convert.ToInt32(curveDataModel.yMax[9]);
                        Wrdc_mpo_right11 = Convert.ToInt32(curveDataModel.yMax[10]);
                        Wrdc_mpo_right12 = Convert.ToInt32(curveDataModel.yMax[11]);
                        Wrdc_mpo_right13 = Convert.ToInt32(curveDataModel.yMax[12]);
                        Wrdc_mpo_right14 = Convert.ToInt32(curveDataModel.yMax[13]);
                        Wrdc_mpo_right15 = Convert.ToInt32(curveDataModel.yMax[14]);
                        Wrdc_mpo_right16 = Convert.ToInt32(curveDataModel.yMax[15]);
                        Wrdc_mpo_right17 = Convert.ToInt32(curveDataModel.yMax[15]);

                        wrdc_cr_right1 = Convert.ToDouble(curveDataModel.ratio[0]);
                        wrdc_cr_right2 = Convert.ToDouble(curveDataModel.ratio[1]);
                        wrdc_cr_right3 = Convert.ToDouble(curveDataModel.ratio[2]);
                        wrdc_cr_right4 = Convert.ToDouble(curveDataModel.ratio[3]);
                        wrdc_cr_right5 = Convert.ToDouble(curveDataModel.ratio[4]);
                        wrdc_cr_right6 = Convert.ToDouble(curveDataModel.ratio[5]);
                        wrdc_cr_right7 = Convert.ToDouble(curveDataModel.ratio[6]);
                        wrdc_cr_right8 = Convert.ToDouble(curveDataModel.ratio[7]);
                        wrdc_cr_right9 = Convert.ToDouble(curveDataModel.ratio[8]);
                        wrdc_cr_right10 = Convert.ToDouble(curveDataModel.ratio[9]);
                        wrdc_cr_right11 = Convert.ToDouble(curveDataModel.ratio[10]);
                        wrdc_cr_right12 = Convert.ToDouble(curveDataModel.ratio[11]);
                        wrdc_cr_right13 = Convert.ToDouble(curveDataModel.ratio[12]);
                        wrdc_cr_right14 = Convert.ToDouble(curveDataModel.ratio[13]);
                        wrdc_cr_right15 = Convert.ToDouble(curveDataModel.ratio[14]);
                        wrdc_cr_right16 = Convert.ToDouble(curveDataModel.ratio[15]);
                        wrdc_cr_right17 = Convert.ToDouble(curveDataModel.ratio[15]);
                        // The small, center and big fields are filled from curveGain rows 0, 1 and
                        // 2 here. After a non-zero tpye these fields hold gain values rather than
                        // curve values.
                        Wrdc_small_right1 = Convert.ToInt32(curveDataModel.curveGain[0][0]);
                        Wrdc_small_right2 = Convert.ToInt32(curveDataModel.curveGain[0][1]);
                        Wrdc_small_right3 = Convert.ToInt32(curveDataModel.curveGain[0][2]);
                        Wrdc_small_right4 = Convert.ToInt32(curveDataModel.curveGain[0][3]);
                        Wrdc_small_right5 = Convert.ToInt32(curveDataModel.curveGain[0][4]);
                        Wrdc_small_right6 = Convert.ToInt32(curveDataModel.curveGain[0][5]);
                        Wrdc_small_right7 = Convert.ToInt32(curveDataModel.curveGain[0][6]);
                        Wrdc_small_right8 = Convert.ToInt32(curveDataModel.curveGain[0][7]);
                        Wrdc_small_right9 = Convert.ToInt32(curveDataModel.curveGain[0][8]);
                        Wrdc_small_right10 = Convert.ToInt32(curveDataModel.curveGain[0][9]);
                        Wrdc_small_right11 = Convert.ToInt32(curveDataModel.curveGain[0][10]);
                        Wrdc_small_right12 = Convert.ToInt32(curveDataModel.curveGain[0][11]);
                        Wrdc_small_right13 = Convert.ToInt32(curveDataModel.curveGain[0][12]);
                        Wrdc_small_right14 = Convert.ToInt32(curveDataModel.curveGain[0][13]);
                        Wrdc_small_right15 = Convert.ToInt32(curveDataModel.curveGain[0][14]);
                        Wrdc_small_right16 = Convert.ToInt32(curveDataModel.curveGain[0][15]);
                        Wrdc_small_right17 = Convert.ToInt32(curveDataModel.curveGain[0][15]);
                        wrdc_center_right1 = Convert.ToInt32(curveDataModel.curveGain[1][0]);
                        wrdc_center_right2 = Convert.ToInt32(curveDataModel.curveGain[1][1]);
                        wrdc_center_right3 = Convert.ToInt32(curveDataModel.curveGain[1][2]);
                        wrdc_center_right4 = Convert.ToInt32(curveDataModel.curveGain[1][3]);
                        wrdc_center_right5 = Convert.ToInt32(curveDataModel.curveGain[1][4]);
                        wrdc_center_right6 = Convert.ToInt32(curveDataModel.curveGain[1][5]);
                        wrdc_center_right7 = Convert.ToInt32(curveDataModel.curveGain[1][6]);
                        wrdc_center_right8 = Convert.ToInt32(curveDataModel.curveGain[1][7]);
                        wrdc_center_right9 = Convert.ToInt32(curveDataModel.curveGain[1][8]);
                        wrdc_center_right10 = Convert.ToInt32(curveDataModel.curveGain[1][9]);
                        wrdc_center_right11 = Convert.ToInt32(curveDataModel.curveGain[1][10]);
                        wrdc_center_right12 = Convert.ToInt32(curveDataModel.curveGain[1][11]);
                        wrdc_center_right13 = Convert.ToInt32(curveDataModel.curveGain[1][12]);
                        wrdc_center_right14 = Convert.ToInt32(curveDataModel.curveGain[1][13]);
                        wrdc_center_right15 = Convert.ToInt32(curveDataModel.curveGain[1][14]);
                        wrdc_center_right16 = Convert.ToInt32(curveDataModel.curveGain[1][15]);
                        wrdc_center_right17 = Convert.ToInt32(curveDataModel.curveGain[1][15]);

                        Wrdc_big_right1 = Convert.ToInt32(curveDataModel.curveGain[2][0]);
                        Wrdc_big_right2 = Convert.ToInt32(curveDataModel.curveGain[2][1]);
                        Wrdc_big_right3 = Convert.ToInt32(curveDataModel.curveGain[2][2]);
                        Wrdc_big_right4 = Convert.ToInt32(curveDataModel.curveGain[2][3]);
                        Wrdc_big_right5 = Convert.ToInt32(curveDataModel.curveGain[2][4]);
                        Wrdc_big_right6 = Convert.ToInt32(curveDataModel.curveGain[2][5]);
                        Wrdc_big_right7 = Convert.ToInt32(curveDataModel.curveGain[2][6]);
                        Wrdc_big_right8 = Convert.ToInt32(curveDataModel.curveGain[2][7]);
                        Wrdc_big_right9 = Convert.ToInt32(curveDataModel.curveGain[2][8]);
                        Wrdc_big_right10 = Convert.ToInt32(curveDataModel.curveGain[2][9]);
                        Wrdc_big_right11 = Convert.ToInt32(curveDataModel.curveGain[2][10]);
                        Wrdc_big_right12 = Convert.ToInt32(curveDataModel.curveGain[2][11]);
                        Wrdc_big_right13 = Convert.ToInt32(curveDataModel.curveGain[2][12]);
                        Wrdc_big_right14 = Convert.ToInt32(curveDataModel.curveGain[2][13]);
                        Wrdc_big_right15 = Convert.ToInt32(curveDataModel.curveGain[2][14]);
                        Wrdc_big_right16 = Convert.ToInt32(curveDataModel.curveGain[2][15]);
                        Wrdc_big_right17 = Convert.ToInt32(curveDataModel.curveGain[2][15]);
                    }
                    // The stored right cfg is replaced with the one the service returned,
                    // whichever branch ran. It is not written back if any conversion or index
                    // above throws, so an incomplete result never replaces the stored
                    // configuration.
                    MianViewModel.VM.ASPinfoModel_right_A16.cfg.cfg = curveDataModel.cfg;
                }
            }
            // The left ear runs after the right and on its own: a missing right model does not
            // stop it, and its request carries the right ear's requestId, mode and other fixed
            // members.
            if (MianViewModel.VM.ASPinfoModel_left_A16 != null)
            {
                if (MianViewModel.VM.ASPinfoModel_left_A16.cfg != null)
                {

                    // model is reassigned from the left selection by the same rules, so a
                    // right-ear name never carries over. A missing left selection still sends an
                    // empty string.
                    if (MianViewModel.VM.overall_selectItemleft != null)
                    {
                        if (!string.IsNullOrWhiteSpace(MianViewModel.VM.overall_selectItemleft.subModelName))
                        {
                            curveDataInfoDTO.model = MianViewModel.VM.overall_selectItemleft.subModelName;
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
                    // Replacing cfg with the left ear's configuration keeps the right ear's data,
                    // which the request still holds from the call above, out of the left request.
                    curveDataInfoDTO.cfg = MianViewModel.VM.ASPinfoModel_left_A16.cfg.cfg;

                    // This second call starts only after the right ear's fields are filled and its
                    // cfg is stored. The two ears are therefore never computed at the same time.
                    Net.Model.Data.curveDataInfoModelA16 curveDataModel =
                        IAlgorithmServices.curveDataA16(curveDataInfoDTO);

                    // Same choice as for the right ear: 0 takes curve and any other value takes
                    // curveGain.
                    if (tpye == 0)
                    {
                        // The left series follow the same pattern: cleared first, row 2 into big,
                        // then row 1 into center and row 0 into small, with X stepping 0, 500,
                        // 1000 and so on.
                        int size = 0;
                        observableValuesbigleft.Clear();
                        foreach (var item in curveDataModel.curve[2])
                        {
                            ObservablePoint observableValue = null;
                            observableValue = new ObservablePoint(size, double.Parse(item.ToString("0.00")));
                            observableValuesbigleft.Add(observableValue);
                            size += 500;
                        }

                        size = 0;
                        observableValuescenterleft.Clear();
                        foreach (var item in curveDataModel.curve[1])
                        {
                            ObservablePoint observableValue = null;
                            observableValue = new ObservablePoint(size, double.Parse(item.ToString("0.00")));
                            observableValuescenterleft.Add(observableValue);
                            size += 500;
                        }

                        size = 0;
                        observableValuessmallleft.Clear();
                        foreach (var item in curveDataModel.curve[0])
                        {
                            ObservablePoint observableValue = null;
                            observableValue = new ObservablePoint(size, double.Parse(item.ToString("0.00")));
                            observableValuessmallleft.Add(observableValue);
                            size += 500;
                        }

                        // Left limit values are rounded to int with ties to even, and the same
                        // OverflowException applies to out-of-range values, in which case the left
                        // cfg is not written back.
                        Wrdc_mpo_left1 = Convert.ToInt32(curveDataModel.yMax[0]);
                        Wrdc_mpo_left2 = Convert.ToInt32(curveDataModel.yMax[1]);
                        Wrdc_mpo_left3 = Convert.ToInt32(curveDataModel.yMax[2]);
                        Wrdc_mpo_left4 = Convert.ToInt32(curveDataModel.yMax[3]);
                        Wrdc_mpo_left5 = Convert.ToInt32(curveDataModel.yMax[4]);
                        Wrdc_mpo_left6 = Convert.ToInt32(curveDataModel.yMax[5]);
                        Wrdc_mpo_left7 = Convert.ToInt32(curveDataModel.yMax[6]);
                        Wrdc_mpo_left8 = Convert.ToInt32(curveDataModel.yMax[7]);
                        Wrdc_mpo_left9 = Convert.ToInt32(curveDataModel.yMax[8]);
                        Wrdc_mpo_left10 = Convert.ToInt32(curveDataModel.yMax[9]);
                        Wrdc_mpo_left11 = Convert.ToInt32(curveDataModel.yMax[10]);
                        Wrdc_mpo_left12 = Convert.ToInt32(curveDataModel.yMax[11]);
                        Wrdc_mpo_left13 = Convert.ToInt32(curveDataModel.yMax[12]);
                        Wrdc_mpo_left14 = Convert.ToInt32(curveDataModel.yMax[13]);
                        Wrdc_mpo_left15 = Convert.ToInt32(curveDataModel.yMax[14]);
                        Wrdc_mpo_left16 = Convert.ToInt32(curveDataModel.yMax[15]);
                        // The 17th left limit repeats yMax[15], as on the right.
                        Wrdc_mpo_left17 = Convert.ToInt32(curveDataModel.yMax[15]);

                        // Left ratios stay double, like the right ones.
                        wrdc_cr_left1 = Convert.ToDouble(curveDataModel.ratio[0]);
                        wrdc_cr_left2 = Convert.ToDouble(curveDataModel.ratio[1]);
                        wrdc_cr_left3 = Convert.ToDouble(curveDataModel.ratio[2]);
                        wrdc_cr_left4 = Convert.ToDouble(curveDataModel.ratio[3]);
                        wrdc_cr_left5 = Convert.ToDouble(curveDataModel.ratio[4]);
                        wrdc_cr_left6 = Convert.ToDouble(curveDataModel.ratio[5]);
                        wrdc_cr_left7 = Convert.ToDouble(curveDataModel.ratio[6]);
                        wrdc_cr_left8 = Convert.ToDouble(curveDataModel.ratio[7]);
                        wrdc_cr_left9 = Convert.ToDouble(curveDataModel.ratio[8]);
                        wrdc_cr_left10 = Convert.ToDouble(curveDataModel.ratio[9]);
                        wrdc_cr_left11 = Convert.ToDouble(curveDataModel.ratio[10]);
                        wrdc_cr_left12 = Convert.ToDouble(curveDataModel.ratio[11]);
                        wrdc_cr_left13 = Convert.ToDouble(curveDataModel.ratio[12]);
                        wrdc_cr_left14 = Convert.ToDouble(curveDataModel.ratio[13]);
                        wrdc_cr_left15 = Convert.ToDouble(curveDataModel.ratio[14]);
                        wrdc_cr_left16 = Convert.ToDouble(curveDataModel.ratio[15]);
                        wrdc_cr_left17 = Convert.ToDouble(curveDataModel.ratio[15]);
                        // Left small fields mirror the plotted row 0 values, rounded to whole
                        // numbers.
                        Wrdc_small_left1 = Convert.ToInt32(curveDataModel.curve[0][0]);
                        Wrdc_small_left2 = Convert.ToInt32(curveDataModel.curve[0][1]);
                        Wrdc_small_left3 = Convert.ToInt32(curveDataModel.curve[0][2]);
                        Wrdc_small_left4 = Convert.ToInt32(curveDataModel.curve[0][3]);
                        Wrdc_small_left5 = Convert.ToInt32(curveDataModel.curve[0][4]);
                        Wrdc_small_left6 = Convert.ToInt32(curveDataModel.curve[0][5]);
                        Wrdc_small_left7 = Convert.ToInt32(curveDataModel.curve[0][6]);
                        Wrdc_small_left8 = Convert.ToInt32(curveDataModel.curve[0][7]);
                        Wrdc_small_left9 = Convert.ToInt32(curveDataModel.curve[0][8]);
                        Wrdc_small_left10 = Convert.ToInt32(curveDataModel.curve[0][9]);
                        Wrdc_small_left11 = Convert.ToInt32(curveDataModel.curve[0][10]);
                        Wrdc_small_left12 = Convert.ToInt32(curveDataModel.curve[0][11]);
                        Wrdc_small_left13 = Convert.ToInt32(curveDataModel.curve[0][12]);
                        Wrdc_small_left14 = Convert.ToInt32(curveDataModel.curve[0][13]);
                        Wrdc_small_left15 = Convert.ToInt32(curveDataModel.curve[0][14]);
                        Wrdc_small_left16 = Convert.ToInt32(curveDataModel.curve[0][15]);
                        Wrdc_small_left17 = Convert.ToInt32(curveDataModel.curve[0][15]);
                        // Left center fields come from row 1, and the 17th repeats entry 15.
                        Wrdc_center_left1 = Convert.ToInt32(curveDataModel.curve[1][0]);
                        Wrdc_center_left2 = Convert.ToInt32(curveDataModel.curve[1][1]);
                        Wrdc_center_left3 = Convert.ToInt32(curveDataModel.curve[1][2]);
                        Wrdc_center_left4 = Convert.ToInt32(curveDataModel.curve[1][3]);
                        Wrdc_center_left5 = Convert.ToInt32(curveDataModel.curve[1][4]);
                        Wrdc_center_left6 = Convert.ToInt32(curveDataModel.curve[1][5]);
                        Wrdc_center_left7 = Convert.ToInt32(curveDataModel.curve[1][6]);
                        Wrdc_center_left8 = Convert.ToInt32(curveDataModel.curve[1][7]);
                        Wrdc_center_left9 = Convert.ToInt32(curveDataModel.curve[1][8]);
                        Wrdc_center_left10 = Convert.ToInt32(curveDataModel.curve[1][9]);
                        Wrdc_center_left11 = Convert.ToInt32(curveDataModel.curve[1][10]);
                        Wrdc_center_left12 = Convert.ToInt32(curveDataModel.curve[1][11]);
                        Wrdc_center_left13 = Convert.ToInt32(curveDataModel.curve[1][12]);
                        Wrdc_center_left14 = Convert.ToInt32(curveDataModel.curve[1][13]);
                        Wrdc_center_left15 = Convert.ToInt32(curveDataModel.curve[1][14]);
                        Wrdc_center_left16 = Convert.ToInt32(curveDataModel.curve[1][15]);
                        Wrdc_center_left17 = Convert.ToInt32(curveDataModel.curve[1][15]);

                        // Left big fields come from row 2.
                        Wrdc_big_left1 = Convert.ToInt32(curveDataModel.curve[2][0]);
                        Wrdc_big_left2 = Convert.ToInt32(curveDataModel.curve[2][1]);
                        Wrdc_big_left3 = Convert.ToInt32(curveDataModel.curve[2][2]);
                        Wrdc_big_left4 = Convert.ToInt32(curveDataModel.curve[2][3]);
                        Wrdc_big_left5 = Convert.ToInt32(curveDataModel.curve[2][4]);
                        Wrdc_big_left6 = Convert.ToInt32(curveDataModel.curve[2][5]);
                        Wrdc_big_left7 = Convert.ToInt32(curveDataModel.curve[2][6]);
                        Wrdc_big_left8 = Convert.ToInt32(curveDataModel.curve[2][7]);
                        Wrdc_big_left9 = Convert.ToInt32(curveDataModel.curve[2][8]);
                        Wrdc_big_left10 = Convert.ToInt32(curveDataModel.curve[2][9]);
                        Wrdc_big_left11 = Convert.ToInt32(curveDataModel.curve[2][10]);
                        Wrdc_big_left12 = Convert.ToInt32(curveDataModel.curve[2][11]);
                        Wrdc_big_left13 = Convert.ToInt32(curveDataModel.curve[2][12]);
                        Wrdc_big_left14 = Convert.ToInt32(curveDataModel.curve[2][13]);
                        Wrdc_big_left15 = Convert.ToInt32(curveDataModel.curve[2][14]);
                        Wrdc_big_left16 = Convert.ToInt32(curveDataModel.curve[2][15]);
                        Wrdc_big_left17 = Convert.ToInt32(curveDataModel.curve[2][15]);
                    }
                    else
                    {
                        curveDataInfoDTO.cfg = MianViewModel.VM.ASPinfoModel_left_A16.cfg.cfg;
                        // The gain branch for the left ear resets X to 0 and fills the same three
                        // left series from curveGain.
                        int size = 0;
                        observableValuesbigleft.Clear();
                        foreach (var item in curveDataModel.curveGain[2])
                        {
                            ObservablePoint observableValue = null;
                            observableValue = new ObservablePoint(size, double.Parse(item.ToString("0.00")));
                            observableValuesbigleft.Add(observableValue);
                            size += 500;
                        }

                        size = 0;
                        observableValuescenterleft.Clear();
                        foreach (var item in curveDataModel.curveGain[1])
                        {
                            ObservablePoint observableValue = null;
                            observableValue = new ObservablePoint(size, double.Parse(item.ToString("0.00")));
                            observableValuescenterleft.Add(observableValue);
                            size += 500;
                        }

                        size = 0;
                        observableValuessmallleft.Clear();
                        foreach (var item in curveDataModel.curveGain[0])
                        {
                            ObservablePoint observableValue = null;
                            observableValue = new ObservablePoint(size, double.Parse(item.ToString("0.00")));
                            observableValuessmallleft.Add(observableValue);
                            size += 500;
                        }

                        // Limit and ratio values are read from the same arrays as in the left
                        // curve branch.
                        Wrdc_mpo_left1 = Convert.ToInt32(curveDataModel.yMax[0]);
                        Wrdc_mpo_left2 = Convert.ToInt32(curveDataModel.yMax[1]);
                        Wrdc_mpo_left3 = Convert.ToInt32(curveDataModel.yMax[2]);
                        Wrdc_mpo_left4 = Convert.ToInt32(curveDataModel.yMax[3]);
                        Wrdc_mpo_left5 = Convert.ToInt32(curveDataModel.yMax[4]);
                        Wrdc_mpo_left6 = Convert.ToInt32(curveDataModel.yMax[5]);
                        Wrdc_mpo_left7 = Convert.ToInt32(curveDataModel.yMax[6]);
                        Wrdc_mpo_left8 = Convert.ToInt32(curveDataModel.yMax[7]);
                        Wrdc_mpo_left9 = Convert.ToInt32(curveDataModel.yMax[8]);
                        Wrdc_mpo_left10 = Convert.ToInt32(curveDataModel.yMax[9]);
                        Wrdc_mpo_left11 = Convert.ToInt32(curveDataModel.yMax[10]);
                        Wrdc_mpo_left12 = Convert.ToInt32(curveDataModel.yMax[11]);
                        Wrdc_mpo_left13 = Convert.ToInt32(curveDataModel.yMax[12]);
                        Wrdc_mpo_left14 = Convert.ToInt32(curveDataModel.yMax[13]);
                        Wrdc_mpo_left15 = Convert.ToInt32(curveDataModel.yMax[14]);
                        Wrdc_mpo_left16 = Convert.ToInt32(curveDataModel.yMax[15]);
                        Wrdc_mpo_left17 = Convert.ToInt32(curveDataModel.yMax[15]);

                        wrdc_cr_left1 = Convert.ToDouble(curveDataModel.ratio[0]);
                        wrdc_cr_left2 = Convert.ToDouble(curveDataModel.ratio[1]);
                        wrdc_cr_left3 = Convert.ToDouble(curveDataModel.ratio[2]);
                        wrdc_cr_left4 = Convert.ToDouble(curveDataModel.ratio[3]);
                        wrdc_cr_left5 = Convert.ToDouble(curveDataModel.ratio[4]);
                        wrdc_cr_left6 = Convert.ToDouble(curveDataModel.ratio[5]);
                        wrdc_cr_left7 = Convert.ToDouble(curveDataModel.ratio[6]);
                        wrdc_cr_left8 = Convert.ToDouble(curveDataModel.ratio[7]);
                        wrdc_cr_left9 = Convert.ToDouble(curveDataModel.ratio[8]);
                        wrdc_cr_left10 = Convert.ToDouble(curveDataModel.ratio[9]);
                        wrdc_cr_left11 = Convert.ToDouble(curveDataModel.ratio[10]);
                        wrdc_cr_left12 = Convert.ToDouble(curveDataModel.ratio[11]);
                        wrdc_cr_left13 = Convert.ToDouble(curveDataModel.ratio[12]);
                        wrdc_cr_left14 = Convert.ToDouble(curveDataModel.ratio[13]);
                        wrdc_cr_left15 = Convert.ToDouble(curveDataModel.ratio[14]);
                        wrdc_cr_left16 = Convert.ToDouble(curveDataModel.ratio[15]);
                        wrdc_cr_left17 = Convert.ToDouble(curveDataModel.ratio[15]);
                        // After a non-zero tpye the left small, center and big fields hold
                        // curveGain values.
                        Wrdc_small_left1 = Convert.ToInt32(curveDataModel.curveGain[0][0]);
                        Wrdc_small_left2 = Convert.ToInt32(curveDataModel.curveGain[0][1]);
                        Wrdc_small_left3 = Convert.ToInt32(curveDataModel.curveGain[0][2]);
                        Wrdc_small_left4 = Convert.ToInt32(curveDataModel.curveGain[0][3]);
                        Wrdc_small_left5 = Convert.ToInt32(curveDataModel.curveGain[0][4]);
                        Wrdc_small_left6 = Convert.ToInt32(curveDataModel.curveGain[0][5]);
                        Wrdc_small_left7 = Convert.ToInt32(curveDataModel.curveGain[0][6]);
                        Wrdc_small_left8 = Convert.ToInt32(curveDataModel.curveGain[0][7]);
                        Wrdc_small_left9 = Convert.ToInt32(curveDataModel.curveGain[0][8]);
                        Wrdc_small_left10 = Convert.ToInt32(curveDataModel.curveGain[0][9]);
                        Wrdc_small_left11 = Convert.ToInt32(curveDataModel.curveGain[0][10]);
                        Wrdc_small_left12 = Convert.ToInt32(curveDataModel.curveGain[0][11]);
                        Wrdc_small_left13 = Convert.ToInt32(curveDataModel.curveGain[0][12]);
                        Wrdc_small_left14 = Convert.ToInt32(curveDataModel.curveGain[0][13]);
                        Wrdc_small_left15 = Convert.ToInt32(curveDataModel.curveGain[0][14]);
                        Wrdc_small_left16 = Convert.ToInt32(curveDataModel.curveGain[0][15]);
                        Wrdc_small_left17 = Convert.ToInt32(curveDataModel.curveGain[0][15]);
                        // Left center fields come from curveGain row 1.
                        Wrdc_center_left1 = Convert.ToInt32(curveDataModel.curveGain[1][0]);
                        Wrdc_center_left2 = Convert.ToInt32(curveDataModel.curveGain[1][1]);
                        Wrdc_center_left3 = Convert.ToInt32(curveDataModel.curveGain[1][2]);
                        Wrdc_center_left4 = Convert.ToInt32(curveDataModel.curveGain[1][3]);
                        Wrdc_center_left5 = Convert.ToInt32(curveDataModel.curveGain[1][4]);
                        Wrdc_center_left6 = Convert.ToInt32(curveDataModel.curveGain[1][5]);
                        Wrdc_center_left7 = Convert.ToInt32(curveDataModel.curveGain[1][6]);
                        Wrdc_center_left8 = Convert.ToInt32(curveDataModel.curveGain[1][7]);
                        Wrdc_center_left9 = Convert.ToInt32(curveDataModel.curveGain[1][8]);
                        Wrdc_center_left10 = Convert.ToInt32(curveDataModel.curveGain[1][9]);
                        Wrdc_center_left11 = Convert.ToInt32(curveDataModel.curveGain[1][10]);
                        Wrdc_center_left12 = Convert.ToInt32(curveDataModel.curveGain[1][11]);
                        Wrdc_center_left13 = Convert.ToInt32(curveDataModel.curveGain[1][12]);
                        Wrdc_center_left14 = Convert.ToInt32(curveDataModel.curveGain[1][13]);
                        Wrdc_center_left15 = Convert.ToInt32(curveDataModel.curveGain[1][14]);
                        Wrdc_center_left16 = Convert.ToInt32(curveDataModel.curveGain[1][15]);
                        Wrdc_center_left17 = Convert.ToInt32(curveDataModel.curveGain[1][15]);

                        // Left big fields come from curveGain row 2, and the 17th repeats entry
                        // 15.
                        Wrdc_big_left1 = Convert.ToInt32(curveDataModel.curveGain[2][0]);
                        Wrdc_big_left2 = Convert.ToInt32(curveDataModel.curveGain[2][1]);
                        Wrdc_big_left3 = Convert.ToInt32(curveDataModel.curveGain[2][2]);
                        Wrdc_big_left4 = Convert.ToInt32(curveDataModel.curveGain[2][3]);
                        Wrdc_big_left5 = Convert.ToInt32(curveDataModel.curveGain[2][4]);
                        Wrdc_big_left6 = Convert.ToInt32(curveDataModel.curveGain[2][5]);
                        Wrdc_big_left7 = Convert.ToInt32(curveDataModel.curveGain[2][6]);
                        Wrdc_big_left8 = Convert.ToInt32(curveDataModel.curveGain[2][7]);
                        Wrdc_big_left9 = Convert.ToInt32(curveDataModel.curveGain[2][8]);
                        Wrdc_big_left10 = Convert.ToInt32(curveDataModel.curveGain[2][9]);
                        Wrdc_big_left11 = Convert.ToInt32(curveDataModel.curveGain[2][10]);
                        Wrdc_big_left12 = Convert.ToInt32(curveDataModel.curveGain[2][11]);
                        Wrdc_big_left13 = Convert.ToInt32(curveDataModel.curveGain[2][12]);
                        Wrdc_big_left14 = Convert.ToInt32(curveDataModel.curveGain[2][13]);
                        Wrdc_big_left15 = Convert.ToInt32(curveDataModel.curveGain[2][14]);
                        Wrdc_big_left16 = Convert.ToInt32(curveDataModel.curveGain[2][15]);
                        Wrdc_big_left17 = Convert.ToInt32(curveDataModel.curveGain[2][15]);
                    }
                    // The left ear's stored cfg becomes the returned one. A later GetCurveData
                    // call therefore sends this updated configuration as the starting point for
                    // the left ear.
                    MianViewModel.VM.ASPinfoModel_left_A16.cfg.cfg = curveDataModel.cfg;
                }
            }
        }
    }
}
