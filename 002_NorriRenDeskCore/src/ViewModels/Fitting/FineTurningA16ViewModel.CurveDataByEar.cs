/*
 * Requests fitting curves from the algorithm service for the right ear and then the left ear, and
 * spreads each reply over this view model's chart series and per-band fields. A single request
 * object is built once and reused for both ears. Its constant fields are set up front, and the
 * model name and device configuration are swapped in just before each call. Each reply has three
 * curve rows; each row feeds one chart series and one group of seventeen integer fields, while the
 * yMax and ratio arrays fill the output-limit and compression-ratio fields. Each ear's stored
 * configuration is then replaced with the one the reply returns, so the next call starts from the
 * updated configuration.
 */
using System;
using System.Collections.Generic;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using NorriRen.Net.Model.Data;
using NorriRen.Net.Model.ViewModels.DTO;
using LiveChartsCore.Defaults;

namespace NorriRen.Desk.Core.ViewModels.Fitting
{
    public  partial class FineTurningA16ViewModel : ObservableObject
    {
        /// <summary>
        /// Handles each ear whose flag is exactly 1, always right before left, so passing 1 for
        /// both makes two service calls in that order. A tpye of 0 plots and copies the reply's
        /// curve rows; any other value uses its curveGain rows, while yMax and ratio are read the
        /// same way in both cases. Nothing is returned: all results go into bound fields, chart
        /// collections and the devices' stored configuration. If neither flag is 1, the method only
        /// builds the request object and changes nothing visible.
        /// </summary>
        public void GetCurveDataByEar(int tpye,int left,int right)
        {
           
            #region 步骤1	Get_ReferenceCurve_Data_S
            // The request is created once for both ears. Only model and cfg are rewritten between
            // the right and left calls, so every other field set here is sent unchanged in both
            // requests.
            curveDataInfoDTOA16 x = new curveDataInfoDTOA16();
            // One Guid is drawn per method call, so when both ears are processed the right and
            // left requests carry the same requestId.
            x.requestId = Guid.NewGuid();
            // These values and chipType are constants for every request; nothing in this method
            // varies them by ear or by tpye.
            x.xx = 0;
            x.po = 0;
            // The list starts empty, and nothing in this method adds to it before either service
            // call.
            x.data = new List<int[]>(); 
            x.chipType = 2;
            // mode takes this view model's model member as it stands when the method starts, and
            // is sent unchanged to both ears.
            x.mode = model;
             // The test is for 1 exactly, not for any non-zero value: a flag of 2 or -1 leaves the
             // right ear untouched.
             if (right == 1)
            {
                // If the right device info is null, the whole right branch is skipped silently.
                // The right chart series and fields then keep whatever an earlier call put there.
                if (MianViewModel.VM.ASPinfoModel_right_A16 != null)
                {
                    // A device info whose cfg is null is skipped the same way, because cfg.cfg is
                    // both sent and overwritten below.
                    if (MianViewModel.VM.ASPinfoModel_right_A16.cfg != null)
                    {
                        // The sub-model name is sent only when a right selection exists and its
                        // name has visible characters. A null selection, a null name or a name of
                        // only spaces all send an empty string.
                        if (MianViewModel.VM.overall_selectItemright != null)
                        {
                            if (!string.IsNullOrWhiteSpace(MianViewModel.VM.overall_selectItemright.subModelName))
                            {
                                x.model = MianViewModel.VM.overall_selectItemright.subModelName;
                            }
                            else
                            {
                                // A blank name becomes an empty string rather than staying null or
                                // whitespace, so the service always receives a non-null model for
                                // the right ear.
                                x.model = "";
                            }
                       }
                        else
                        {
                            x.model = "";
                        }
                        // The right device's current configuration goes into the request. Once the
                        // fields are filled, the configuration in the reply replaces it, so
                        // successive calls build on each other.
                        x.cfg = MianViewModel.VM.ASPinfoModel_right_A16.cfg.cfg;
                        // This call blocks until the service replies. Everything below indexes the
                        // reply directly. curve or curveGain must have three rows of at least
                        // sixteen values, and yMax and ratio at least sixteen entries. Otherwise
                        // an index or null exception escapes, the right configuration is not
                        // replaced, and the left ear is never reached.
                        curveDataInfoModelA16 d = IAlgorithmServices.curveDataA16(x);
                        // tpye 0 selects the reply's curve rows; every other value falls through
                        // to the curveGain branch below.
                        if (tpye == 0)
                        {
                            // This is the x coordinate for the chart points. It is reset to 0
                            // before each of the three series, so all three start at the same x.
                            int vslute = 0;

                            // Clearing first makes the new points replace the previous plot
                            // instead of being appended after it.
                            observableValuesbigright.Clear();
                            // Row 2 of the reply goes to the big series, row 1 to center and row 0
                            // to small. The same row-to-series mapping is used for the fields
                            // below, so a change to one must be matched in the other.
                            foreach (var item in d.curve[2])
                            {
                                // The chart point keeps the reply's value as it is; only the field
                                // copies below pass through Convert.
                                ObservablePoint iii = new ObservablePoint(vslute, item);
                                observableValuesbigright.Add(iii);
                                // Points are 500 apart. A row of sixteen values is plotted at x =
                                // 0, 500, 1000 and so on up to 7500; a longer row simply extends
                                // past 7500, because the loop takes every value.
                                vslute =vslute+ 500;
                            }
                            // The counter is reset here; without the reset the center series would
                            // start at 8000 after a sixteen-value big row.
                            vslute = 0;
                            observableValuescenterright.Clear();
                            foreach (var item in d.curve[1])
                            {
                                ObservablePoint iii = new ObservablePoint(vslute, item);
                                observableValuescenterright.Add(iii);
                                vslute =vslute+ 500;
                            }
                            vslute = 0;
                            observableValuessmallright.Clear();
                            // The small series is drawn from row 0, the first row of the reply.
                            foreach (var item in d.curve[0])
                            {
                                ObservablePoint iii = new ObservablePoint(vslute, item);
                                observableValuessmallright.Add(iii);
                                vslute =vslute+ 500;
                            }
                            // Output-limit field n reads yMax index n-1, so field 1 reads index 0
                            // and field 15 reads index 14.
                            Wrdc_mpo_right1 = Convert.ToInt32(d.yMax[0]);
                            Wrdc_mpo_right2 = Convert.ToInt32(d.yMax[1]);
                            Wrdc_mpo_right3 = Convert.ToInt32(d.yMax[2]);
                            Wrdc_mpo_right4 = Convert.ToInt32(d.yMax[3]);
                            Wrdc_mpo_right5 = Convert.ToInt32(d.yMax[4]);
                            Wrdc_mpo_right6 = Convert.ToInt32(d.yMax[5]);
                            Wrdc_mpo_right7 = Convert.ToInt32(d.yMax[6]);
                            Wrdc_mpo_right8 = Convert.ToInt32(d.yMax[7]);
                            Wrdc_mpo_right9 = Convert.ToInt32(d.yMax[8]);
                            Wrdc_mpo_right10 = Convert.ToInt32(d.yMax[9]);
                            Wrdc_mpo_right11 = Convert.ToInt32(d.yMax[10]);
                            Wrdc_mpo_right12 = Convert.ToInt32(d.yMax[11]);
                            Wrdc_mpo_right13 = Convert.ToInt32(d.yMax[12]);
                            Wrdc_mpo_right14 = Convert.ToInt32(d.yMax[13]);
                            Wrdc_mpo_right15 = Convert.ToInt32(d.yMax[14]);
                            // Fields 16 and 17 both read index 15. Seventeen fields are therefore
                            // filled from sixteen entries, and a seventeenth yMax entry, if
                            // present, is never read.
                            Wrdc_mpo_right16 = Convert.ToInt32(d.yMax[15]);
                            Wrdc_mpo_right17 = Convert.ToInt32(d.yMax[15]);


                            // Ratios are converted to double rather than int, so fractional ratios
                            // such as 1.5 stay as 1.5 instead of being rounded like the other
                            // groups.
                            wrdc_cr_right1 = Convert.ToDouble(d.ratio[0]);
                            wrdc_cr_right2 = Convert.ToDouble(d.ratio[1]);
                            wrdc_cr_right3 = Convert.ToDouble(d.ratio[2]);
                            wrdc_cr_right4 = Convert.ToDouble(d.ratio[3]);
                            wrdc_cr_right5 = Convert.ToDouble(d.ratio[4]);
                            wrdc_cr_right6 = Convert.ToDouble(d.ratio[5]);
                            wrdc_cr_right7 = Convert.ToDouble(d.ratio[6]);
                            wrdc_cr_right8 = Convert.ToDouble(d.ratio[7]);
                            wrdc_cr_right9 = Convert.ToDouble(d.ratio[8]);
                            wrdc_cr_right10 = Convert.ToDouble(d.ratio[9]);
                            wrdc_cr_right11 = Convert.ToDouble(d.ratio[10]);
                            wrdc_cr_right12 = Convert.ToDouble(d.ratio[11]);
                            wrdc_cr_right13 = Convert.ToDouble(d.ratio[12]);
                            wrdc_cr_right14 = Convert.ToDouble(d.ratio[13]);
                            wrdc_cr_right15 = Convert.ToDouble(d.ratio[14]);
                            // Ratio fields 16 and 17 also both read index 15, the same pattern as
                            // the limit fields.
                            wrdc_cr_right16 = Convert.ToDouble(d.ratio[15]);
                            wrdc_cr_right17 = Convert.ToDouble(d.ratio[15]);
                          

                            // Small fields copy row 0 value by value. If the row holds
                            // floating-point numbers, Convert.ToInt32 rounds half to even: 12.5
                            // becomes 12 and 13.5 becomes 14. The chart above shows the unrounded
                            // values, so a field can differ from its plotted point by up to half a
                            // unit.
                            Wrdc_small_right1 = Convert.ToInt32(d.curve[0][0]);
                            Wrdc_small_right2 = Convert.ToInt32(d.curve[0][1]);
                            Wrdc_small_right3 = Convert.ToInt32(d.curve[0][2]);
                            Wrdc_small_right4 = Convert.ToInt32(d.curve[0][3]);
                            Wrdc_small_right5 = Convert.ToInt32(d.curve[0][4]);
                            Wrdc_small_right6 = Convert.ToInt32(d.curve[0][5]);
                            Wrdc_small_right7 = Convert.ToInt32(d.curve[0][6]);
                            Wrdc_small_right8 = Convert.ToInt32(d.curve[0][7]);
                            Wrdc_small_right9 = Convert.ToInt32(d.curve[0][8]);
                            Wrdc_small_right10 = Convert.ToInt32(d.curve[0][9]);
                            Wrdc_small_right11 = Convert.ToInt32(d.curve[0][10]);
                            Wrdc_small_right12 = Convert.ToInt32(d.curve[0][11]);
                            Wrdc_small_right13 = Convert.ToInt32(d.curve[0][12]);
                            Wrdc_small_right14 = Convert.ToInt32(d.curve[0][13]);
                            Wrdc_small_right15 = Convert.ToInt32(d.curve[0][14]);
                            // The last two small fields share index 15, the same as every other
                            // group in this method.
                            Wrdc_small_right16 = Convert.ToInt32(d.curve[0][15]);
                            Wrdc_small_right17 = Convert.ToInt32(d.curve[0][15]);


                            // Center fields come from row 1, the row plotted into the center
                            // series, using the same mapping of field n to index n-1.
                            wrdc_center_right1 = Convert.ToInt32(d.curve[1][0]);
                            wrdc_center_right2 = Convert.ToInt32(d.curve[1][1]);
                            wrdc_center_right3 = Convert.ToInt32(d.curve[1][2]);
                            wrdc_center_right4 = Convert.ToInt32(d.curve[1][3]);
                            wrdc_center_right5 = Convert.ToInt32(d.curve[1][4]);
                            wrdc_center_right6 = Convert.ToInt32(d.curve[1][5]);
                            wrdc_center_right7 = Convert.ToInt32(d.curve[1][6]);
                            wrdc_center_right8 = Convert.ToInt32(d.curve[1][7]);
                            wrdc_center_right9 = Convert.ToInt32(d.curve[1][8]);
                            wrdc_center_right10 = Convert.ToInt32(d.curve[1][9]);
                            wrdc_center_right11 = Convert.ToInt32(d.curve[1][10]);
                            wrdc_center_right12 = Convert.ToInt32(d.curve[1][11]);
                            wrdc_center_right13 = Convert.ToInt32(d.curve[1][12]);
                            wrdc_center_right14 = Convert.ToInt32(d.curve[1][13]);
                            wrdc_center_right15 = Convert.ToInt32(d.curve[1][14]);
                            wrdc_center_right16 = Convert.ToInt32(d.curve[1][15]);
                            wrdc_center_right17 = Convert.ToInt32(d.curve[1][15]);


                            // Big fields come from row 2, the row drawn into the big series. Chart
                            // and fields therefore agree except for rounding.
                            Wrdc_big_right1 = Convert.ToInt32(d.curve[2][0]);
                            Wrdc_big_right2 = Convert.ToInt32(d.curve[2][1]);
                            Wrdc_big_right3 = Convert.ToInt32(d.curve[2][2]);
                            Wrdc_big_right4 = Convert.ToInt32(d.curve[2][3]);
                            Wrdc_big_right5 = Convert.ToInt32(d.curve[2][4]);
                            Wrdc_big_right6 = Convert.ToInt32(d.curve[2][5]);
                            Wrdc_big_right7 = Convert.ToInt32(d.curve[2][6]);
                            Wrdc_big_right8 = Convert.ToInt32(d.curve[2][7]);
                            Wrdc_big_right9 = Convert.ToInt32(d.curve[2][8]);
                            Wrdc_big_right10 = Convert.ToInt32(d.curve[2][9]);
                            Wrdc_big_right11 = Convert.ToInt32(d.curve[2][10]);
                            Wrdc_big_right12 = Convert.ToInt32(d.curve[2][11]);
                            Wrdc_big_right13 = Convert.ToInt32(d.curve[2][12]);
                            Wrdc_big_right14 = Convert.ToInt32(d.curve[2][13]);
                            Wrdc_big_right15 = Convert.ToInt32(d.curve[2][14]);
                            Wrdc_big_right16 = Convert.ToInt32(d.curve[2][15]);
                            Wrdc_big_right17 = Convert.ToInt32(d.curve[2][15]);
                        }
                        else
                        {
                            x.cfg = MianViewModel.VM.ASPinfoModel_right_A16.cfg.cfg;
                            // From here on, the gain branch repeats the reference plotting with
                            // curveGain in place of curve, again sending row 2 to big, row 1 to
                            // center and row 0 to small.
                            int vslute = 0;

                            // The series is cleared for the same reason as in the reference
                            // branch: it must hold only the newest curve.
                            observableValuesbigright.Clear();
                            foreach (var item in d.curveGain[2])
                            {
                                ObservablePoint iii = new ObservablePoint(vslute, item);
                                observableValuesbigright.Add(iii);
                                // The 500-step spacing is the same as in the reference plot, so
                                // the reference and gain plots share one x scale.
                                vslute = vslute + 500;
                            }
                            // The counter is reset between series, exactly as in the reference
                            // branch.
                            vslute = 0;
                            observableValuescenterright.Clear();
                            foreach (var item in d.curveGain[1])
                            {
                                ObservablePoint iii = new ObservablePoint(vslute, item);
                                observableValuescenterright.Add(iii);
                                vslute = vslute + 500;
                            }
                            vslute = 0;
                            observableValuessmallright.Clear();
                            // curveGain row 0 feeds the small series, matching the field mapping
                            // further down.
                            foreach (var item in d.curveGain[0])
                            {
                                ObservablePoint iii = new ObservablePoint(vslute, item);
                                observableValuessmallright.Add(iii);
                                vslute = vslute + 500;
                            }

                            // yMax and ratio are read from the same reply arrays as in the tpye 0
                            // branch. Only the three curve rows differ between the branches, so
                            // the limit and ratio fields look the same whichever branch runs.
                            Wrdc_mpo_right1 = Convert.ToInt32(d.yMax[0]);
                            Wrdc_mpo_right2 = Convert.ToInt32(d.yMax[1]);
                            Wrdc_mpo_right3 = Convert.ToInt32(d.yMax[2]);
                            Wrdc_mpo_right4 = Convert.ToInt32(d.yMax[3]);
                            Wrdc_mpo_right5 = Convert.ToInt32(d.yMax[4]);
                            Wrdc_mpo_right6 = Convert.ToInt32(d.yMax[5]);
                            Wrdc_mpo_right7 = Convert.ToInt32(d.yMax[6]);
                            Wrdc_mpo_right8 = Convert.ToInt32(d.yMax[7]);
                            Wrdc_mpo_right9 = Convert.ToInt32(d.yMax[8]);
                            Wrdc_mpo_right10 = Convert.ToInt32(d.yMax[9]);
                            Wrdc_mpo_right11 = Convert.ToInt32(d.yMax[10]);
                            Wrdc_mpo_right12 = Convert.ToInt32(d.yMax[11]);
                            Wrdc_mpo_right13 = Convert.ToInt32(d.yMax[12]);
                            Wrdc_mpo_right14 = Convert.ToInt32(d.yMax[13]);
                            Wrdc_mpo_right15 = Convert.ToInt32(d.yMax[14]);
                            Wrdc_mpo_right16 = Convert.ToInt32(d.yMax[15]);
                            Wrdc_mpo_right17 = Convert.ToInt32(d.yMax[15]);


                            // Compression ratios are filled here the same way, as doubles, with
                            // index 15 used for the last two fields.
                            wrdc_cr_right1 = Convert.ToDouble(d.ratio[0]);
                            wrdc_cr_right2 = Convert.ToDouble(d.ratio[1]);
                            wrdc_cr_right3 = Convert.ToDouble(d.ratio[2]);
                            wrdc_cr_right4 = Convert.ToDouble(d.ratio[3]);
                            wrdc_cr_right5 = Convert.ToDouble(d.ratio[4]);
                            wrdc_cr_right6 = Convert.ToDouble(d.ratio[5]);
                            wrdc_cr_right7 = Convert.ToDouble(d.ratio[6]);
                            wrdc_cr_right8 = Convert.ToDouble(d.ratio[7]);
                            wrdc_cr_right9 = Convert.ToDouble(d.ratio[8]);
                            wrdc_cr_right10 = Convert.ToDouble(d.ratio[9]);
                            wrdc_cr_right11 = Convert.ToDouble(d.ratio[10]);
                            wrdc_cr_right12 = Convert.ToDouble(d.ratio[11]);
                            wrdc_cr_right13 = Convert.ToDouble(d.ratio[12]);
                            wrdc_cr_right14 = Convert.ToDouble(d.ratio[13]);
                            wrdc_cr_right15 = Convert.ToDouble(d.ratio[14]);
                            wrdc_cr_right16 = Convert.ToDouble(d.ratio[15]);
                            wrdc_cr_right17 = Convert.ToDouble(d.ratio[15]);


                            // The small, center and big fields now take their values from
                            // curveGain rows 0, 1 and 2. After a gain request they show gain
                            // values instead of reference-curve values.
                            Wrdc_small_right1 = Convert.ToInt32(d.curveGain[0][0]);
                            Wrdc_small_right2 = Convert.ToInt32(d.curveGain[0][1]);
                            Wrdc_small_right3 = Convert.ToInt32(d.curveGain[0][2]);
                            Wrdc_small_right4 = Convert.ToInt32(d.curveGain[0][3]);
                            Wrdc_small_right5 = Convert.ToInt32(d.curveGain[0][4]);
                            Wrdc_small_right6 = Convert.ToInt32(d.curveGain[0][5]);
                            Wrdc_small_right7 = Convert.ToInt32(d.curveGain[0][6]);
                            Wrdc_small_right8 = Convert.ToInt32(d.curveGain[0][7]);
                            Wrdc_small_right9 = Convert.ToInt32(d.curveGain[0][8]);
                            Wrdc_small_right10 = Convert.ToInt32(d.curveGain[0][9]);
                            Wrdc_small_right11 = Convert.ToInt32(d.curveGain[0][10]);
                            Wrdc_small_right12 = Convert.ToInt32(d.curveGain[0][11]);
                            Wrdc_small_right13 = Convert.ToInt32(d.curveGain[0][12]);
                            Wrdc_small_right14 = Convert.ToInt32(d.curveGain[0][13]);
                            Wrdc_small_right15 = Convert.ToInt32(d.curveGain[0][14]);
                            Wrdc_small_right16 = Convert.ToInt32(d.curveGain[0][15]);
                            Wrdc_small_right17 = Convert.ToInt32(d.curveGain[0][15]);


                            // Center gain fields come from curveGain row 1, the row plotted into
                            // the center series above.
                            wrdc_center_right1 = Convert.ToInt32(d.curveGain[1][0]);
                            wrdc_center_right2 = Convert.ToInt32(d.curveGain[1][1]);
                            wrdc_center_right3 = Convert.ToInt32(d.curveGain[1][2]);
                            wrdc_center_right4 = Convert.ToInt32(d.curveGain[1][3]);
                            wrdc_center_right5 = Convert.ToInt32(d.curveGain[1][4]);
                            wrdc_center_right6 = Convert.ToInt32(d.curveGain[1][5]);
                            wrdc_center_right7 = Convert.ToInt32(d.curveGain[1][6]);
                            wrdc_center_right8 = Convert.ToInt32(d.curveGain[1][7]);
                            wrdc_center_right9 = Convert.ToInt32(d.curveGain[1][8]);
                            wrdc_center_right10 = Convert.ToInt32(d.curveGain[1][9]);
                            wrdc_center_right11 = Convert.ToInt32(d.curveGain[1][10]);
                            wrdc_center_right12 = Convert.ToInt32(d.curveGain[1][11]);
                            wrdc_center_right13 = Convert.ToInt32(d.curveGain[1][12]);
                            wrdc_center_right14 = Convert.ToInt32(d.curveGain[1][13]);
                            wrdc_center_right15 = Convert.ToInt32(d.curveGain[1][14]);
                            wrdc_center_right16 = Convert.ToInt32(d.curveGain[1][15]);
                            wrdc_center_right17 = Convert.ToInt32(d.curveGain[1][15]);


                            // Big gain fields come from curveGain row 2 and end, like every group,
                            // with two reads of index 15.
                            Wrdc_big_right1 = Convert.ToInt32(d.curveGain[2][0]);
                            Wrdc_big_right2 = Convert.ToInt32(d.curveGain[2][1]);
                            Wrdc_big_right3 = Convert.ToInt32(d.curveGain[2][2]);
                            Wrdc_big_right4 = Convert.ToInt32(d.curveGain[2][3]);
                            Wrdc_big_right5 = Convert.ToInt32(d.curveGain[2][4]);
                            Wrdc_big_right6 = Convert.ToInt32(d.curveGain[2][5]);
                            Wrdc_big_right7 = Convert.ToInt32(d.curveGain[2][6]);
                            Wrdc_big_right8 = Convert.ToInt32(d.curveGain[2][7]);
                            Wrdc_big_right9 = Convert.ToInt32(d.curveGain[2][8]);
                            Wrdc_big_right10 = Convert.ToInt32(d.curveGain[2][9]);
                            Wrdc_big_right11 = Convert.ToInt32(d.curveGain[2][10]);
                            Wrdc_big_right12 = Convert.ToInt32(d.curveGain[2][11]);
                            Wrdc_big_right13 = Convert.ToInt32(d.curveGain[2][12]);
                            Wrdc_big_right14 = Convert.ToInt32(d.curveGain[2][13]);
                            Wrdc_big_right15 = Convert.ToInt32(d.curveGain[2][14]);
                            Wrdc_big_right16 = Convert.ToInt32(d.curveGain[2][15]);
                            Wrdc_big_right17 = Convert.ToInt32(d.curveGain[2][15]);
                        }
                       // The configuration is stored only after every field has been set. If any
                       // step above threw, the right device keeps its old configuration. After
                       // this line, the next request for the right ear starts from the returned
                       // configuration.
                       MianViewModel.VM.ASPinfoModel_right_A16.cfg.cfg = d.cfg;
                    }

                }
            }

            // The left branch runs independently of the right one and after it. With both flags
            // set, the right device's configuration has already been replaced before the left
            // request is sent.
            if (left == 1)
            {
                // The same null guards as for the right ear apply: missing left device info or a
                // null cfg skips the left ear with no change to its series or fields.
                if (MianViewModel.VM.ASPinfoModel_left_A16 != null)
                {
                    if (MianViewModel.VM.ASPinfoModel_left_A16.cfg != null)
                    {
                        // The model name is set again for the left ear, so the right ear's name,
                        // written into the shared request earlier, is never sent in the left
                        // request.
                        if (MianViewModel.VM.overall_selectItemleft != null)
                        {
                            if (!string.IsNullOrWhiteSpace(MianViewModel.VM.overall_selectItemleft.subModelName))
                            {
                                x.model = MianViewModel.VM.overall_selectItemleft.subModelName;
                            }
                            else
                            {
                                // As on the right side, a blank left name is sent as an empty
                                // string.
                                x.model = "";
                            }
                        }
                        else
                        {
                            x.model = "";
                        }
                        // Overwriting cfg here gives the left request the left configuration, even
                        // though the same request object was just used for the right ear.
                        x.cfg = MianViewModel.VM.ASPinfoModel_left_A16.cfg.cfg;
                        // This is the second service call when both flags are set, and it reuses
                        // the requestId of the right call. The reply must meet the same length
                        // rules as the right reply, or an exception escapes and the left
                        // configuration stays as it was.
                        curveDataInfoModelA16 d = IAlgorithmServices.curveDataA16(x);
                        // The same tpye switch as for the right ear applies: 0 reads curve,
                        // anything else reads curveGain.
                        if (tpye == 0)
                        {
                            int vslute = 0;

                            // The left series are cleared and refilled in the order big, center,
                            // small, from rows 2, 1 and 0.
                            observableValuesbigleft.Clear();
                            foreach (var item in d.curve[2])
                            {
                                ObservablePoint iii = new ObservablePoint(vslute, item);
                                observableValuesbigleft.Add(iii);
                                vslute = vslute + 500;
                            }
                            // The x counter is reset between the left series so they share the x
                            // range from 0 upward.
                            vslute = 0;
                            observableValuescenterleft.Clear();
                            foreach (var item in d.curve[1])
                            {
                                ObservablePoint iii = new ObservablePoint(vslute, item);
                                observableValuescenterleft.Add(iii);
                                vslute = vslute + 500;
                            }
                            vslute = 0;
                            observableValuessmallleft.Clear();
                            foreach (var item in d.curve[0])
                            {
                                ObservablePoint iii = new ObservablePoint(vslute, item);
                                observableValuessmallleft.Add(iii);
                                // Here too a sixteen-value row ends at x = 7500.
                                vslute = vslute + 500;
                            }

                            // Left output-limit fields take yMax in order, and the last two both
                            // read index 15.
                            Wrdc_mpo_left1 = Convert.ToInt32(d.yMax[0]);
                            Wrdc_mpo_left2 = Convert.ToInt32(d.yMax[1]);
                            Wrdc_mpo_left3 = Convert.ToInt32(d.yMax[2]);
                            Wrdc_mpo_left4 = Convert.ToInt32(d.yMax[3]);
                            Wrdc_mpo_left5 = Convert.ToInt32(d.yMax[4]);
                            Wrdc_mpo_left6 = Convert.ToInt32(d.yMax[5]);
                            Wrdc_mpo_left7 = Convert.ToInt32(d.yMax[6]);
                            Wrdc_mpo_left8 = Convert.ToInt32(d.yMax[7]);
                            Wrdc_mpo_left9 = Convert.ToInt32(d.yMax[8]);
                            Wrdc_mpo_left10 = Convert.ToInt32(d.yMax[9]);
                            Wrdc_mpo_left11 = Convert.ToInt32(d.yMax[10]);
                            Wrdc_mpo_left12 = Convert.ToInt32(d.yMax[11]);
                            Wrdc_mpo_left13 = Convert.ToInt32(d.yMax[12]);
                            Wrdc_mpo_left14 = Convert.ToInt32(d.yMax[13]);
                            Wrdc_mpo_left15 = Convert.ToInt32(d.yMax[14]);
                            Wrdc_mpo_left16 = Convert.ToInt32(d.yMax[15]);
                            Wrdc_mpo_left17 = Convert.ToInt32(d.yMax[15]);


                            // Left compression ratios stay as doubles, with the same index mapping
                            // as on the right side.
                            wrdc_cr_left1 = Convert.ToDouble(d.ratio[0]);
                            wrdc_cr_left2 = Convert.ToDouble(d.ratio[1]);
                            wrdc_cr_left3 = Convert.ToDouble(d.ratio[2]);
                            wrdc_cr_left4 = Convert.ToDouble(d.ratio[3]);
                            wrdc_cr_left5 = Convert.ToDouble(d.ratio[4]);
                            wrdc_cr_left6 = Convert.ToDouble(d.ratio[5]);
                            wrdc_cr_left7 = Convert.ToDouble(d.ratio[6]);
                            wrdc_cr_left8 = Convert.ToDouble(d.ratio[7]);
                            wrdc_cr_left9 = Convert.ToDouble(d.ratio[8]);
                            wrdc_cr_left10 = Convert.ToDouble(d.ratio[9]);
                            wrdc_cr_left11 = Convert.ToDouble(d.ratio[10]);
                            wrdc_cr_left12 = Convert.ToDouble(d.ratio[11]);
                            wrdc_cr_left13 = Convert.ToDouble(d.ratio[12]);
                            wrdc_cr_left14 = Convert.ToDouble(d.ratio[13]);
                            wrdc_cr_left15 = Convert.ToDouble(d.ratio[14]);
                            wrdc_cr_left16 = Convert.ToDouble(d.ratio[15]);
                            wrdc_cr_left17 = Convert.ToDouble(d.ratio[15]);


                            // Left small fields come from curve row 0 and are rounded through
                            // Convert.ToInt32 in the same way as the right ear.
                            Wrdc_small_left1 = Convert.ToInt32(d.curve[0][0]);
                            Wrdc_small_left2 = Convert.ToInt32(d.curve[0][1]);
                            Wrdc_small_left3 = Convert.ToInt32(d.curve[0][2]);
                            Wrdc_small_left4 = Convert.ToInt32(d.curve[0][3]);
                            Wrdc_small_left5 = Convert.ToInt32(d.curve[0][4]);
                            Wrdc_small_left6 = Convert.ToInt32(d.curve[0][5]);
                            Wrdc_small_left7 = Convert.ToInt32(d.curve[0][6]);
                            Wrdc_small_left8 = Convert.ToInt32(d.curve[0][7]);
                            Wrdc_small_left9 = Convert.ToInt32(d.curve[0][8]);
                            Wrdc_small_left10 = Convert.ToInt32(d.curve[0][9]);
                            Wrdc_small_left11 = Convert.ToInt32(d.curve[0][10]);
                            Wrdc_small_left12 = Convert.ToInt32(d.curve[0][11]);
                            Wrdc_small_left13 = Convert.ToInt32(d.curve[0][12]);
                            Wrdc_small_left14 = Convert.ToInt32(d.curve[0][13]);
                            Wrdc_small_left15 = Convert.ToInt32(d.curve[0][14]);
                            Wrdc_small_left16 = Convert.ToInt32(d.curve[0][15]);
                            Wrdc_small_left17 = Convert.ToInt32(d.curve[0][15]);

                            // Left center fields come from row 1, the row plotted into the center
                            // series.
                            Wrdc_center_left1 = Convert.ToInt32(d.curve[1][0]);
                            Wrdc_center_left2 = Convert.ToInt32(d.curve[1][1]);
                            Wrdc_center_left3 = Convert.ToInt32(d.curve[1][2]);
                            Wrdc_center_left4 = Convert.ToInt32(d.curve[1][3]);
                            Wrdc_center_left5 = Convert.ToInt32(d.curve[1][4]);
                            Wrdc_center_left6 = Convert.ToInt32(d.curve[1][5]);
                            Wrdc_center_left7 = Convert.ToInt32(d.curve[1][6]);
                            Wrdc_center_left8 = Convert.ToInt32(d.curve[1][7]);
                            Wrdc_center_left9 = Convert.ToInt32(d.curve[1][8]);
                            Wrdc_center_left10 = Convert.ToInt32(d.curve[1][9]);
                            Wrdc_center_left11 = Convert.ToInt32(d.curve[1][10]);
                            Wrdc_center_left12 = Convert.ToInt32(d.curve[1][11]);
                            Wrdc_center_left13 = Convert.ToInt32(d.curve[1][12]);
                            Wrdc_center_left14 = Convert.ToInt32(d.curve[1][13]);
                            Wrdc_center_left15 = Convert.ToInt32(d.curve[1][14]);
                            Wrdc_center_left16 = Convert.ToInt32(d.curve[1][15]);
                            Wrdc_center_left17 = Convert.ToInt32(d.curve[1][15]);


                            // Left big fields come from row 2, matching the big series drawn
                            // above.
                            Wrdc_big_left1 = Convert.ToInt32(d.curve[2][0]);
                            Wrdc_big_left2 = Convert.ToInt32(d.curve[2][1]);
                            Wrdc_big_left3 = Convert.ToInt32(d.curve[2][2]);
                            Wrdc_big_left4 = Convert.ToInt32(d.curve[2][3]);
                            Wrdc_big_left5 = Convert.ToInt32(d.curve[2][4]);
                            Wrdc_big_left6 = Convert.ToInt32(d.curve[2][5]);
                            Wrdc_big_left7 = Convert.ToInt32(d.curve[2][6]);
                            Wrdc_big_left8 = Convert.ToInt32(d.curve[2][7]);
                            Wrdc_big_left9 = Convert.ToInt32(d.curve[2][8]);
                            Wrdc_big_left10 = Convert.ToInt32(d.curve[2][9]);
                            Wrdc_big_left11 = Convert.ToInt32(d.curve[2][10]);
                            Wrdc_big_left12 = Convert.ToInt32(d.curve[2][11]);
                            Wrdc_big_left13 = Convert.ToInt32(d.curve[2][12]);
                            Wrdc_big_left14 = Convert.ToInt32(d.curve[2][13]);
                            Wrdc_big_left15 = Convert.ToInt32(d.curve[2][14]);
                            Wrdc_big_left16 = Convert.ToInt32(d.curve[2][15]);
                            Wrdc_big_left17 = Convert.ToInt32(d.curve[2][15]);
                        }
                        else
                        {
                            x.cfg = MianViewModel.VM.ASPinfoModel_left_A16.cfg.cfg;
                            // This is the gain branch for the left ear: the series and curve
                            // fields come from curveGain, while limits and ratios come from the
                            // same yMax and ratio arrays.
                            int vslute = 0;

                            observableValuesbigleft.Clear();
                            foreach (var item in d.curveGain[2])
                            {
                                ObservablePoint iii = new ObservablePoint(vslute, item);
                                observableValuesbigleft.Add(iii);
                                vslute = vslute + 500;
                            }
                            // The counter is reset before each left gain series, matching the
                            // reference branch.
                            vslute = 0;
                            observableValuescenterleft.Clear();
                            foreach (var item in d.curveGain[1])
                            {
                                ObservablePoint iii = new ObservablePoint(vslute, item);
                                observableValuescenterleft.Add(iii);
                                vslute = vslute + 500;
                            }
                            vslute = 0;
                            observableValuessmallleft.Clear();
                            foreach (var item in d.curveGain[0])
                            {
                                ObservablePoint iii = new ObservablePoint(vslute, item);
                                observableValuessmallleft.Add(iii);
                                vslute = vslute + 500;
                            }

                            // Output limits in the gain branch are read exactly as in the
                            // reference branch.
                            Wrdc_mpo_left1 = Convert.ToInt32(d.yMax[0]);
                            Wrdc_mpo_left2 = Convert.ToInt32(d.yMax[1]);
                            Wrdc_mpo_left3 = Convert.ToInt32(d.yMax[2]);
                            Wrdc_mpo_left4 = Convert.ToInt32(d.yMax[3]);
                            Wrdc_mpo_left5 = Convert.ToInt32(d.yMax[4]);
                            Wrdc_mpo_left6 = Convert.ToInt32(d.yMax[5]);
                            Wrdc_mpo_left7 = Convert.ToInt32(d.yMax[6]);
                            Wrdc_mpo_left8 = Convert.ToInt32(d.yMax[7]);
                            Wrdc_mpo_left9 = Convert.ToInt32(d.yMax[8]);
                            Wrdc_mpo_left10 = Convert.ToInt32(d.yMax[9]);
                            Wrdc_mpo_left11 = Convert.ToInt32(d.yMax[10]);
                            Wrdc_mpo_left12 = Convert.ToInt32(d.yMax[11]);
                            Wrdc_mpo_left13 = Convert.ToInt32(d.yMax[12]);
                            Wrdc_mpo_left14 = Convert.ToInt32(d.yMax[13]);
                            Wrdc_mpo_left15 = Convert.ToInt32(d.yMax[14]);
                            Wrdc_mpo_left16 = Convert.ToInt32(d.yMax[15]);
                            Wrdc_mpo_left17 = Convert.ToInt32(d.yMax[15]);


                            // Ratios are again stored as doubles from entries 0 to 15, with the
                            // last entry repeated.
                            wrdc_cr_left1 = Convert.ToDouble(d.ratio[0]);
                            wrdc_cr_left2 = Convert.ToDouble(d.ratio[1]);
                            wrdc_cr_left3 = Convert.ToDouble(d.ratio[2]);
                            wrdc_cr_left4 = Convert.ToDouble(d.ratio[3]);
                            wrdc_cr_left5 = Convert.ToDouble(d.ratio[4]);
                            wrdc_cr_left6 = Convert.ToDouble(d.ratio[5]);
                            wrdc_cr_left7 = Convert.ToDouble(d.ratio[6]);
                            wrdc_cr_left8 = Convert.ToDouble(d.ratio[7]);
                            wrdc_cr_left9 = Convert.ToDouble(d.ratio[8]);
                            wrdc_cr_left10 = Convert.ToDouble(d.ratio[9]);
                            wrdc_cr_left11 = Convert.ToDouble(d.ratio[10]);
                            wrdc_cr_left12 = Convert.ToDouble(d.ratio[11]);
                            wrdc_cr_left13 = Convert.ToDouble(d.ratio[12]);
                            wrdc_cr_left14 = Convert.ToDouble(d.ratio[13]);
                            wrdc_cr_left15 = Convert.ToDouble(d.ratio[14]);
                            wrdc_cr_left16 = Convert.ToDouble(d.ratio[15]);
                            wrdc_cr_left17 = Convert.ToDouble(d.ratio[15]);
                            // Small left fields take curveGain row 0, so they hold gain values
                            // after a gain request.
                            Wrdc_small_left1 = Convert.ToInt32(d.curveGain[0][0]);
                            Wrdc_small_left2 = Convert.ToInt32(d.curveGain[0][1]);
                            Wrdc_small_left3 = Convert.ToInt32(d.curveGain[0][2]);
                            Wrdc_small_left4 = Convert.ToInt32(d.curveGain[0][3]);
                            Wrdc_small_left5 = Convert.ToInt32(d.curveGain[0][4]);
                            Wrdc_small_left6 = Convert.ToInt32(d.curveGain[0][5]);
                            Wrdc_small_left7 = Convert.ToInt32(d.curveGain[0][6]);
                            Wrdc_small_left8 = Convert.ToInt32(d.curveGain[0][7]);
                            Wrdc_small_left9 = Convert.ToInt32(d.curveGain[0][8]);
                            Wrdc_small_left10 = Convert.ToInt32(d.curveGain[0][9]);
                            Wrdc_small_left11 = Convert.ToInt32(d.curveGain[0][10]);
                            Wrdc_small_left12 = Convert.ToInt32(d.curveGain[0][11]);
                            Wrdc_small_left13 = Convert.ToInt32(d.curveGain[0][12]);
                            Wrdc_small_left14 = Convert.ToInt32(d.curveGain[0][13]);
                            Wrdc_small_left15 = Convert.ToInt32(d.curveGain[0][14]);
                            Wrdc_small_left16 = Convert.ToInt32(d.curveGain[0][15]);
                            Wrdc_small_left17 = Convert.ToInt32(d.curveGain[0][15]);

                            // Center left fields take curveGain row 1, the same row shown in the
                            // center series.
                            Wrdc_center_left1 = Convert.ToInt32(d.curveGain[1][0]);
                            Wrdc_center_left2 = Convert.ToInt32(d.curveGain[1][1]);
                            Wrdc_center_left3 = Convert.ToInt32(d.curveGain[1][2]);
                            Wrdc_center_left4 = Convert.ToInt32(d.curveGain[1][3]);
                            Wrdc_center_left5 = Convert.ToInt32(d.curveGain[1][4]);
                            Wrdc_center_left6 = Convert.ToInt32(d.curveGain[1][5]);
                            Wrdc_center_left7 = Convert.ToInt32(d.curveGain[1][6]);
                            Wrdc_center_left8 = Convert.ToInt32(d.curveGain[1][7]);
                            Wrdc_center_left9 = Convert.ToInt32(d.curveGain[1][8]);
                            Wrdc_center_left10 = Convert.ToInt32(d.curveGain[1][9]);
                            Wrdc_center_left11 = Convert.ToInt32(d.curveGain[1][10]);
                            Wrdc_center_left12 = Convert.ToInt32(d.curveGain[1][11]);
                            Wrdc_center_left13 = Convert.ToInt32(d.curveGain[1][12]);
                            Wrdc_center_left14 = Convert.ToInt32(d.curveGain[1][13]);
                            Wrdc_center_left15 = Convert.ToInt32(d.curveGain[1][14]);
                            Wrdc_center_left16 = Convert.ToInt32(d.curveGain[1][15]);
                            Wrdc_center_left17 = Convert.ToInt32(d.curveGain[1][15]);


                            // Big left fields take curveGain row 2, the row plotted into the big
                            // left series above.
                            Wrdc_big_left1 = Convert.ToInt32(d.curveGain[2][0]);
                            Wrdc_big_left2 = Convert.ToInt32(d.curveGain[2][1]);
                            Wrdc_big_left3 = Convert.ToInt32(d.curveGain[2][2]);
                            Wrdc_big_left4 = Convert.ToInt32(d.curveGain[2][3]);
                            Wrdc_big_left5 = Convert.ToInt32(d.curveGain[2][4]);
                            Wrdc_big_left6 = Convert.ToInt32(d.curveGain[2][5]);
                            Wrdc_big_left7 = Convert.ToInt32(d.curveGain[2][6]);
                            Wrdc_big_left8 = Convert.ToInt32(d.curveGain[2][7]);
                            Wrdc_big_left9 = Convert.ToInt32(d.curveGain[2][8]);
                            Wrdc_big_left10 = Convert.ToInt32(d.curveGain[2][9]);
                            Wrdc_big_left11 = Convert.ToInt32(d.curveGain[2][10]);
                            Wrdc_big_left12 = Convert.ToInt32(d.curveGain[2][11]);
                            Wrdc_big_left13 = Convert.ToInt32(d.curveGain[2][12]);
                            Wrdc_big_left14 = Convert.ToInt32(d.curveGain[2][13]);
                            Wrdc_big_left15 = Convert.ToInt32(d.curveGain[2][14]);
                            Wrdc_big_left16 = Convert.ToInt32(d.curveGain[2][15]);
                            Wrdc_big_left17 = Convert.ToInt32(d.curveGain[2][15]);
                        }
                       // The left device's configuration is replaced last, after all left fields
                       // are set. An exception anywhere in the left branch leaves it unchanged,
                       // but a right configuration already stored by this call stays replaced.
                       MianViewModel.VM.ASPinfoModel_left_A16.cfg.cfg = d.cfg;
                    }
                 
                }
            }
            #endregion
        }

    }
}
