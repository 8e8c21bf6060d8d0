/*
 * Applies one signed gain step to the cells the operator has highlighted on the fine-tuning
 * screen, then passes the result to GetYMaxVauleByPo. swichvalue first requires
 * wrdcIsRettangolare() to pass. For each ear, a full row of 17 highlighted MPO cells becomes an
 * output-limit request: per-band agco targets are built from the active program's wdrc data into m
 * (left) or bc (right). It then walks three rows of 16 channel cells per ear (big, center, small),
 * adds the step to each highlighted cell's bound field and records it in a 16-slot array for that
 * row and ear. Local flags record which ears changed, and the call aborts with a warning if MPO
 * and channel cells were mixed on one ear, after taking the step back from every stepped cell.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using HandyControl.Controls;
using NorriRen.Net.Model.Data;
using LiveChartsCore.Defaults;
using log4net;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Data = NorriRen.Net.Model.Data;
using List = System.Collections.Generic.List<int>;
using Path = System.IO.Path;


namespace NorriRen.Desk.Core.ViewModels.Fitting
{
    public partial class FineTurningViewModel : ObservableObject
    {
        /// <summary>
        /// value is the signed step. A positive value takes the raising MPO branch. Zero or
        /// negative takes the lowering branch, where the -24 bound is checked. Channel cells simply
        /// get value added, so a zero step changes no field but still reaches GetYMaxVauleByPo.
        /// </summary>
        public void swichvalue(int value)
        {
            // methodD holds the step for each of the 16 big-row columns of the left ear. Slots of
            // unhighlighted columns stay 0, so with value 2 and only columns 1 and 3 highlighted
            // it ends as [2,0,2,0,...].
            int[] methodD=new int[16];
            // methodE uses the same 16-slot layout for the left ear's center row.
            int[] methodE = new int[16];
            // methodI uses the same 16-slot layout for the left ear's small row.
            int[] methodI = new int[16];
            // m collects the left MPO targets, one per wdrc band except the last. It stays empty
            // unless all 17 left MPO cells are highlighted and a left model is loaded.
            List m = new List();
            // methodZ is the right-ear counterpart of methodD for the big row.
            int[] methodZ = new int[16];
            // methodAC is the right-ear counterpart of methodE for the center row.
            int[] methodAC = new int[16];
            // methodAS is the right-ear counterpart of methodI for the small row.
            int[] methodAS= new int[16];
            // bc collects the right MPO targets under the same rules as m.
            List bc = new List();
            // D becomes 1 once left MPO targets are built or any left channel cell is stepped. It
            // is passed unchanged to GetYMaxVauleByPo.
            int D=0;
            // CM is the right-ear counterpart of D.
            int CM=0;
            // IF starts at 2 and drops to 0 when any left channel cell is stepped. Only the 0
            // state is ever tested.
            int IF = 2;
            // IF2 drops to 0 once left MPO targets are built. Together with IF it rejects mixing
            // left MPO and left channel cells in one call.
            int IF2 = 2;
            // IN drops to 0 when the full right MPO row is highlighted. It pairs with IS in the
            // mix check near the end.
            int IN = 2;
            // IS drops to 0 when any right channel cell is stepped. For example, a full right MPO
            // row plus right center column 4 leaves IN and IS both at 0, and the call is refused.
            int IS = 2;
          
            // This check gates everything. On failure no field is touched and GetYMaxVauleByPo is
            // not called.
            if (!wrdcIsRettangolare())
            {

                // Warning texts come from the third merged resource dictionary, using the English
                // sentence itself as the key. Every notice in this method follows this pattern.
                ResourceDictionary dic = Application.Current.Resources.MergedDictionaries[2];

                var str = dic["Write failed. The selected data needs to be rectangular"].ToString();

                Growl.Info(str, "");


                // Returning here leaves every bound cell value as it was.
                return;
            }





            // The left MPO path runs only when all 17 left MPO cells carry the left highlight
            // string. With 16 of 17 highlighted it is skipped entirely, and m stays empty.
            if (WrdcBclkColor_mpo_left1.ToString() == "#FF326CF3" && WrdcBclkColor_mpo_left2.ToString() == "#FF326CF3" && WrdcBclkColor_mpo_left3.ToString() == "#FF326CF3" && WrdcBclkColor_mpo_left4.ToString() == "#FF326CF3" && WrdcBclkColor_mpo_left5.ToString() == "#FF326CF3" && WrdcBclkColor_mpo_left6.ToString() == "#FF326CF3" && WrdcBclkColor_mpo_left7.ToString() == "#FF326CF3" && WrdcBclkColor_mpo_left8.ToString() == "#FF326CF3" && WrdcBclkColor_mpo_left9.ToString() == "#FF326CF3" && WrdcBclkColor_mpo_left10.ToString() == "#FF326CF3" && WrdcBclkColor_mpo_left11.ToString() == "#FF326CF3" && WrdcBclkColor_mpo_left12.ToString() == "#FF326CF3" && WrdcBclkColor_mpo_left13.ToString() == "#FF326CF3" && WrdcBclkColor_mpo_left14.ToString() == "#FF326CF3" && WrdcBclkColor_mpo_left15.ToString() == "#FF326CF3" && WrdcBclkColor_mpo_left16.ToString() == "#FF326CF3" && WrdcBclkColor_mpo_left17.ToString() == "#FF326CF3")
            {
                // The comparison is strictly greater than zero, so a zero step falls into the
                // lowering branch below.
                if (value > 0)
                {


                    // With no left model loaded, m stays empty and D and IF2 keep their start
                    // values. A full left MPO row then has no effect on the mix check.
                    if (MianViewModel.VM.ASPinfoModel_left != null)
                    {
                        // model selects the active entry of program_configs. Both the limit check
                        // and the targets use that program only.
                        var items = MianViewModel.VM.ASPinfoModel_left.program_configs[model].wdrc;
                        // The last wdrc entry is dropped before checking and building targets.
                        // With 9 entries, for example, items has 8 and m receives 8 values.
                        items = items.Take(items.Count() - 1).ToArray();
                        // The limit notice can fire only when every remaining band has the same
                        // agco. With mixed values the code goes straight to the per-band loop.
                        bool allValuesEqual = items.All(x => x.agco == items[0].agco);
                        if (allValuesEqual)
                        {
                            // When all bands are equal and already at 0 or higher, raising is
                            // refused.
                            if (items[0].agco >= 0)
                            {
                                ResourceDictionary dic = Application.Current.Resources.MergedDictionaries[2];

                                var str = dic["When MPO is adjusted, the maximum limit is reached"].ToString();

                                Growl.Info(str, "");

                                // This return comes before the right-ear MPO check and all channel
                                // rows. A limit hit here cancels the whole call and leaves every
                                // bound field unchanged.
                                return;
                            }
                        }


                        // Targets are added in band order, so m[i] lines up with wdrc[i] for every
                        // band but the last.
                        for (int i = 0; i < items.Length; i++)
                        {


                            // A band already at 0 or higher is written as 0. Any other band gets
                            // the step added. For example, agco [-4,0,-2] with value 2 gives m =
                            // [-2,0,0].
                            if (items[i].agco >= 0)
                            {
                                m.Add(0);
                            }
                            else
                            {
                                m.Add(items[i].agco + value);
                            }
                        }




                        // Logs the entire left wdrc array as JSON, including the dropped last
                        // entry. It captures the values before m is used anywhere.
                        _log.Info("mpo调节数据：" + JsonConvert.SerializeObject(MianViewModel.VM.ASPinfoModel_left.program_configs[model].wdrc.ToArray()));


                        // Marks the left ear as changed for GetYMaxVauleByPo.
                        D = 1;

                        // Records that left MPO was stepped, so any left channel cell stepped
                        // later will trigger the separate-adjustment warning.
                        IF2 = 0;




                    }


                }
                else
                {


                    // The null rule of the raising branch applies here too: without a left model,
                    // m stays empty.
                    if (MianViewModel.VM.ASPinfoModel_left != null)
                    {
                        var items = MianViewModel.VM.ASPinfoModel_left.program_configs[model].wdrc;
                        // The same trimming applies, so the last wdrc band is excluded from the
                        // lower-limit test and from the targets.
                        items = items.Take(items.Count() - 1).ToArray();
                        bool allValuesEqual = items.All(x => x.agco == items[0].agco);
                        if (allValuesEqual)
                        {
                            // For a zero or negative step the stop point is -24. If all bands are
                            // equal at -24 or below, the limit notice is shown and nothing is
                            // recorded.
                            if (items[0].agco <= -24)
                            {
                                ResourceDictionary dic = Application.Current.Resources.MergedDictionaries[2];

                                var str = dic["When MPO is adjusted, the maximum limit is reached"].ToString();

                                Growl.Info(str, "");

                                // As on the raising side, this return comes before any channel
                                // cell is stepped.
                                return;
                            }
                        }



                        for (int i = 0; i < items.Length; i++)
                        {


                            // A band at -24 or lower is pinned at -24, and the others get the step
                            // added. For example, agco [-23,-24,-10] with value -1 gives m =
                            // [-24,-24,-11].
                            if (items[i].agco <= -24)
                            {
                                m.Add(-24);
                            }
                            else
                            {
                                m.Add(items[i].agco + value);
                            }
                        }
                        // Logs the left wdrc state before the lowered targets are applied.
                        _log.Info("mpo调节数据：" + JsonConvert.SerializeObject(MianViewModel.VM.ASPinfoModel_left.program_configs[model].wdrc.ToArray()));

                        // Marks the left ear as changed and sets the left MPO flag used in the mix
                        // check.
                        D = 1;
                        IF2 = 0;
                    }





                }
            }





            // The right MPO path needs all 17 right MPO cells to carry the right highlight string.
            // It is checked independently of the left path, so both ears' MPO can be stepped in
            // one call.
            if (WrdcBclkColor_mpo_right1.ToString() == "#FFFF0000" && WrdcBclkColor_mpo_right2.ToString() == "#FFFF0000" && WrdcBclkColor_mpo_right3.ToString() == "#FFFF0000" && WrdcBclkColor_mpo_right4.ToString() == "#FFFF0000" && WrdcBclkColor_mpo_right5.ToString() == "#FFFF0000" && WrdcBclkColor_mpo_right6.ToString() == "#FFFF0000" && WrdcBclkColor_mpo_right7.ToString() == "#FFFF0000" && WrdcBclkColor_mpo_right8.ToString() == "#FFFF0000" && WrdcBclkColor_mpo_right9.ToString() == "#FFFF0000" && WrdcBclkColor_mpo_right10.ToString() == "#FFFF0000" && WrdcBclkColor_mpo_right11.ToString() == "#FFFF0000" && WrdcBclkColor_mpo_right12.ToString() == "#FFFF0000" && WrdcBclkColor_mpo_right13.ToString() == "#FFFF0000" && WrdcBclkColor_mpo_right14.ToString() == "#FFFF0000" && WrdcBclkColor_mpo_right15.ToString() == "#FFFF0000" && WrdcBclkColor_mpo_right16.ToString() == "#FFFF0000" && WrdcBclkColor_mpo_right17.ToString() == "#FFFF0000")
            {
                // IN is cleared before the step direction and the right model are checked. On the
                // left side, by contrast, IF2 is set only after targets are built. As a result, a
                // full right MPO row blocks right channel cells even when no right model is
                // loaded.
                IN = 0;
                if (value > 0)
                {


                    // With no right model, bc stays empty and CM is not set by this branch.
                    if (MianViewModel.VM.ASPinfoModel_right != null)
                    {
                        var items = MianViewModel.VM.ASPinfoModel_right.program_configs[model].wdrc;
                        // As on the left, the last wdrc band is dropped before checking and
                        // building targets.
                        items = items.Take(items.Count() - 1).ToArray();
                        // The limit notice is considered only when all remaining right bands share
                        // one agco value.
                        bool allValuesEqual = items.All(x => x.agco == items[0].agco);
                        if (allValuesEqual)
                        {
                            // Raising is refused when every right band is already at 0 or higher.
                            if (items[0].agco >= 0)
                            {
                                ResourceDictionary dic = Application.Current.Resources.MergedDictionaries[2];

                                var str = dic["When MPO is adjusted, the maximum limit is reached"].ToString();

                                Growl.Info(str, "");

                                // Left MPO targets built above are local and are discarded here.
                                // No channel field has been touched yet.
                                return;
                            }
                        }

                        for (int i = 0; i < items.Length; i++)
                        {

                            // For example, agco [-6,-1] with value 1 gives bc = [-5,0].
                            if (items[i].agco >= 0)
                            {
                                bc.Add(0);
                            }
                            else
                            {
                                bc.Add(items[i].agco + value);
                            }
                        }
                        // Logs the full right wdrc array before bc is used.
                        _log.Info("mpo调节数据：" + JsonConvert.SerializeObject(MianViewModel.VM.ASPinfoModel_right.program_configs[model].wdrc.ToArray()));



                        // Marks the right ear as changed. IN is already 0 from the outer block.
                        CM = 1;
                        IN = 0;



                    }


                }
                else
                {


                    if (MianViewModel.VM.ASPinfoModel_right != null)
                    {
                        var items = MianViewModel.VM.ASPinfoModel_right.program_configs[model].wdrc;
                        items = items.Take(items.Count() - 1).ToArray();
                        bool allValuesEqual = items.All(x => x.agco == items[0].agco);
                        if (allValuesEqual)
                        {
                            // When all right bands are equal at -24 or lower, lowering is refused.
                            if (items[0].agco <= -24)
                            {
                                ResourceDictionary dic = Application.Current.Resources.MergedDictionaries[2];

                                var str = dic["When MPO is adjusted, the maximum limit is reached"].ToString();

                                Growl.Info(str, "");

                                // This return also discards any left targets in m. No channel
                                // field has changed yet.
                                return;
                            }
                        }

                        for (int i = 0; i < items.Length; i++)
                        {

                            // For example, agco [-30,-20] with value -2 gives bc = [-24,-22], the
                            // first pinned at -24.
                            if (items[i].agco <= -24)
                            {
                                bc.Add(-24);
                            }
                            else
                            {
                                bc.Add(items[i].agco + value);
                            }
                        }



                        // Logs the right wdrc state before the lowered targets are applied.
                        _log.Info("mpo调节数据：" + JsonConvert.SerializeObject(MianViewModel.VM.ASPinfoModel_right.program_configs[model].wdrc.ToArray()));

                        // Marks the right ear as changed and keeps the right MPO flag at 0.
                        CM = 1;
                        IN = 0;
                    }





                }
            }









            // Big row, column 1. The outer test runs the block if either ear's cell is
            // highlighted, and the two inner tests handle each ear on its own, so both ears can be
            // stepped together.
            if (WrdcBclkColor_big_left1.ToString() == "#FF326CF3" || WrdcBclkColor_big_right1.ToString() == "#FFFF0000")
            {
                if (WrdcBclkColor_big_left1.ToString() == "#FF326CF3")
                {
                    // Adding to the bound property updates the displayed value directly. For
                    // example, 10 with value 3 becomes 13.
                    Wrdc_big_left1 += value;
                    // The array slot is the column number minus one, so column 1 writes slot 0.
                    methodD[0] = value;
                    D = 1;
                    // Any stepped left channel cell clears IF, which makes it conflict with a full
                    // left MPO row.
                    IF = 0;
                }


                // The right test does not depend on the left one, so a cell highlighted on both
                // ears gets the step twice, once per ear.
                if (WrdcBclkColor_big_right1.ToString() == "#FFFF0000")
                {
                    Wrdc_big_right1 += value;
                    methodZ[0] = value;
                    CM = 1;
                    // Clearing IS makes this conflict with a full right MPO row.
                    IS = 0;
                }


            }


            // Big row, column 2 writes slot 1 of methodD for the left ear and of methodZ for the
            // right ear.
            if (WrdcBclkColor_big_left2.ToString() == "#FF326CF3" || WrdcBclkColor_big_right2.ToString() == "#FFFF0000")
            {
                if (WrdcBclkColor_big_left2.ToString() == "#FF326CF3")
                {
                    Wrdc_big_left2 += value;
                    methodD[1] = value;
                    D = 1;
                    IF = 0;
                }


                if (WrdcBclkColor_big_right2.ToString() == "#FFFF0000")
                {
                    Wrdc_big_right2 += value;
                    methodZ[1] = value;
                    CM = 1;
                    IS = 0;
                }


            }



            // Big row, column 3 uses slot 2. The flags are set exactly as for column 1.
            if (WrdcBclkColor_big_left3.ToString() == "#FF326CF3" || WrdcBclkColor_big_right3.ToString() == "#FFFF0000")
            {
                if (WrdcBclkColor_big_left3.ToString() == "#FF326CF3")
                {
                    Wrdc_big_left3 += value;
                    methodD[2] = value;
                    D = 1;
                    IF = 0;
                }


                if (WrdcBclkColor_big_right3.ToString() == "#FFFF0000")
                {
                    Wrdc_big_right3 += value;
                    methodZ[2] = value;
                    CM = 1;
                    IS = 0;
                }


            }




            // Big row, column 4 writes slot 3. Setting D or CM again is harmless because each only
            // ever becomes 1.
            if (WrdcBclkColor_big_left4.ToString() == "#FF326CF3" || WrdcBclkColor_big_right4.ToString() == "#FFFF0000")
            {
                if (WrdcBclkColor_big_left4.ToString() == "#FF326CF3")
                {
                    Wrdc_big_left4 += value;
                    methodD[3] = value;
                    D = 1;
                    IF = 0;
                }


                if (WrdcBclkColor_big_right4.ToString() == "#FFFF0000")
                {
                    Wrdc_big_right4 += value;
                    methodZ[3] = value;
                    CM = 1;
                    IS = 0;
                }


            }






            // Big row, column 5 uses slot 4 in both big-row arrays.
            if (WrdcBclkColor_big_left5.ToString() == "#FF326CF3" || WrdcBclkColor_big_right5.ToString() == "#FFFF0000")
            {
                if (WrdcBclkColor_big_left5.ToString() == "#FF326CF3")
                {
                    Wrdc_big_left5 += value;
                    methodD[4] = value;
                    D = 1;
                    IF = 0;
                }


                if (WrdcBclkColor_big_right5.ToString() == "#FFFF0000")
                {
                    Wrdc_big_right5 += value;
                    methodZ[4] = value;
                    CM = 1;
                    IS = 0;
                }


            }

            // Big row, column 6 uses slot 5. A left-only highlight leaves methodZ[5] at 0.
            if (WrdcBclkColor_big_left6.ToString() == "#FF326CF3" || WrdcBclkColor_big_right6.ToString() == "#FFFF0000")
            {
                if (WrdcBclkColor_big_left6.ToString() == "#FF326CF3")
                {
                    Wrdc_big_left6 += value;
                    methodD[5] = value;
                    D = 1;
                    IF = 0;
                }


                if (WrdcBclkColor_big_right6.ToString() == "#FFFF0000")
                {
                    Wrdc_big_right6 += value;
                    methodZ[5] = value;
                    CM = 1;
                    IS = 0;
                }


            }






            // Big row, column 7 uses slot 6.
            if (WrdcBclkColor_big_left7.ToString() == "#FF326CF3" || WrdcBclkColor_big_right7.ToString() == "#FFFF0000")
            {
                if (WrdcBclkColor_big_left7.ToString() == "#FF326CF3")
                {
                    Wrdc_big_left7 += value;
                    methodD[6] = value;
                    D = 1;
                    IF = 0;
                }


                if (WrdcBclkColor_big_right7.ToString() == "#FFFF0000")
                {
                    Wrdc_big_right7 += value;
                    methodZ[6] = value;
                    CM = 1;
                    IS = 0;
                }


            }








            // Big row, column 8 uses slot 7. A right-only highlight leaves methodD[7] at 0.
            if (WrdcBclkColor_big_left8.ToString() == "#FF326CF3" || WrdcBclkColor_big_right8.ToString() == "#FFFF0000")
            {
                if (WrdcBclkColor_big_left8.ToString() == "#FF326CF3")
                {
                    Wrdc_big_left8 += value;
                    methodD[7] = value;
                    D = 1;
                    IF = 0;
                }


                if (WrdcBclkColor_big_right8.ToString() == "#FFFF0000")
                {
                    Wrdc_big_right8 += value;
                    methodZ[7] = value;
                    CM = 1;
                    IS = 0;
                }


            }





            // Big row, column 9 uses slot 8.
            if (WrdcBclkColor_big_left9.ToString() == "#FF326CF3" || WrdcBclkColor_big_right9.ToString() == "#FFFF0000")
            {
                if (WrdcBclkColor_big_left9.ToString() == "#FF326CF3")
                {
                    Wrdc_big_left9 += value;
                    methodD[8] = value;
                    D = 1;
                    IF = 0;
                }


                if (WrdcBclkColor_big_right9.ToString() == "#FFFF0000")
                {
                    Wrdc_big_right9 += value;
                    methodZ[8] = value;
                    CM = 1;
                    IS = 0;
                }


            }






            // Big row, column 10 uses slot 9.
            if (WrdcBclkColor_big_left10.ToString() == "#FF326CF3" || WrdcBclkColor_big_right10.ToString() == "#FFFF0000")
            {
                if (WrdcBclkColor_big_left10.ToString() == "#FF326CF3")
                {
                    Wrdc_big_left10 += value;
                    methodD[9] = value;
                    D = 1;
                    IF = 0;
                }


                if (WrdcBclkColor_big_right10.ToString() == "#FFFF0000")
                {
                    Wrdc_big_right10 += value;
                    methodZ[9] = value;
                    CM = 1;
                    IS = 0;
                }


            }






            // Big row, column 11 uses slot 10.
            if (WrdcBclkColor_big_left11.ToString() == "#FF326CF3" || WrdcBclkColor_big_right11.ToString() == "#FFFF0000")
            {
                if (WrdcBclkColor_big_left11.ToString() == "#FF326CF3")
                {
                    Wrdc_big_left11 += value;
                    methodD[10] = value;
                    D = 1;
                    IF = 0;
                }


                if (WrdcBclkColor_big_right11.ToString() == "#FFFF0000")
                {
                    Wrdc_big_right11 += value;
                    methodZ[10] = value;
                    CM = 1;
                    IS = 0;
                }


            }



            // Big row, column 12 uses slot 11.
            if (WrdcBclkColor_big_left12.ToString() == "#FF326CF3" || WrdcBclkColor_big_right12.ToString() == "#FFFF0000")
            {
                if (WrdcBclkColor_big_left12.ToString() == "#FF326CF3")
                {
                    Wrdc_big_left12 += value;
                    methodD[11] = value;
                    D = 1;
                    IF = 0;
                }


                if (WrdcBclkColor_big_right12.ToString() == "#FFFF0000")
                {
                    Wrdc_big_right12 += value;
                    methodZ[11] = value;
                    CM = 1;
                    IS = 0;
                }


            }




            // Big row, column 13 uses slot 12.
            if (WrdcBclkColor_big_left13.ToString() == "#FF326CF3" || WrdcBclkColor_big_right13.ToString() == "#FFFF0000")
            {
                if (WrdcBclkColor_big_left13.ToString() == "#FF326CF3")
                {
                    Wrdc_big_left13 += value;
                    methodD[12] = value;
                    D = 1;
                    IF = 0;
                }


                if (WrdcBclkColor_big_right13.ToString() == "#FFFF0000")
                {
                    Wrdc_big_right13 += value;
                    methodZ[12] = value;
                    CM = 1;
                    IS = 0;
                }


            }





            // Big row, column 14 uses slot 13.
            if (WrdcBclkColor_big_left14.ToString() == "#FF326CF3" || WrdcBclkColor_big_right14.ToString() == "#FFFF0000")
            {
                if (WrdcBclkColor_big_left14.ToString() == "#FF326CF3")
                {
                    Wrdc_big_left14 += value;
                    methodD[13] = value;
                    D = 1;
                    IF = 0;
                }


                if (WrdcBclkColor_big_right14.ToString() == "#FFFF0000")
                {
                    Wrdc_big_right14 += value;
                    methodZ[13] = value;
                    CM = 1;
                    IS = 0;
                }


            }




            // Big row, column 15 uses slot 14.
            if (WrdcBclkColor_big_left15.ToString() == "#FF326CF3" || WrdcBclkColor_big_right15.ToString() == "#FFFF0000")
            {
                if (WrdcBclkColor_big_left15.ToString() == "#FF326CF3")
                {
                    Wrdc_big_left15 += value;
                    methodD[14] = value;
                    D = 1;
                    IF = 0;
                }


                if (WrdcBclkColor_big_right15.ToString() == "#FFFF0000")
                {
                    Wrdc_big_right15 += value;
                    methodZ[14] = value;
                    CM = 1;
                    IS = 0;
                }


            }





            // Big row, column 16 is the last column and writes slot 15, the final index of the
            // 16-slot arrays.
            if (WrdcBclkColor_big_left16.ToString() == "#FF326CF3" || WrdcBclkColor_big_right16.ToString() == "#FFFF0000")
            {
                if (WrdcBclkColor_big_left16.ToString() == "#FF326CF3")
                {
                    Wrdc_big_left16 += value;
                    methodD[15] = value;
                    D = 1;
                    IF = 0;
                }


                if (WrdcBclkColor_big_right16.ToString() == "#FFFF0000")
                {
                    Wrdc_big_right16 += value;
                    methodZ[15] = value;
                    CM = 1;
                    IS = 0;
                }


            }





            // Center row, column 1. The left ear writes Wrdc_center_left1 and methodE, the right
            // ear wrdc_center_right1 and methodAC. The ear flags are the same as for the big row.
            if (WrdcBclkColor_center_left1.ToString() == "#FF326CF3" || WrdcBclkColor_center_right1.ToString() == "#FFFF0000")
            {
                if (WrdcBclkColor_center_left1.ToString() == "#FF326CF3")
                {
                    Wrdc_center_left1 += value;
                    methodE[0] = value;
                    D = 1;
                    IF = 0;
                }


                if (WrdcBclkColor_center_right1.ToString() == "#FFFF0000")
                {
                    // The right center fields are named with a lower-case w, unlike their left
                    // counterparts.
                    wrdc_center_right1 += value;
                    methodAC[0] = value;
                    CM = 1;
                    IS = 0;
                }


            }



            // Center row, column 2 writes slot 1 of methodE and methodAC.
            if (WrdcBclkColor_center_left2.ToString() == "#FF326CF3" || WrdcBclkColor_center_right2.ToString() == "#FFFF0000")
            {
                if (WrdcBclkColor_center_left2.ToString() == "#FF326CF3")
                {
                    Wrdc_center_left2 += value;
                    methodE[1] = value;
                    D = 1;
                    IF = 0;
                }


                if (WrdcBclkColor_center_right2.ToString() == "#FFFF0000")
                {
                    wrdc_center_right2 += value;
                    methodAC[1] = value;
                    CM = 1;
                    IS = 0;
                }


            }




            // Center row, column 3 uses slot 2.
            if (WrdcBclkColor_center_left3.ToString() == "#FF326CF3" || WrdcBclkColor_center_right3.ToString() == "#FFFF0000")
            {
                if (WrdcBclkColor_center_left3.ToString() == "#FF326CF3")
                {
                    Wrdc_center_left3 += value;
                    methodE[2] = value;
                    D = 1;
                    IF = 0;
                }


                if (WrdcBclkColor_center_right3.ToString() == "#FFFF0000")
                {
                    wrdc_center_right3 += value;
                    methodAC[2] = value;
                    CM = 1;
                    IS = 0;
                }


            }




            // Center row, column 4 uses slot 3.
            if (WrdcBclkColor_center_left4.ToString() == "#FF326CF3" || WrdcBclkColor_center_right4.ToString() == "#FFFF0000")
            {
                if (WrdcBclkColor_center_left4.ToString() == "#FF326CF3")
                {
                    Wrdc_center_left4 += value;
                    methodE[3] = value;
                    D = 1;
                    IF = 0;
                }


                if (WrdcBclkColor_center_right4.ToString() == "#FFFF0000")
                {
                    wrdc_center_right4 += value;
                    methodAC[3] = value;
                    CM = 1;
                    IS = 0;
                }


            }






            // Center row, column 5 uses slot 4.
            if (WrdcBclkColor_center_left5.ToString() == "#FF326CF3" || WrdcBclkColor_center_right5.ToString() == "#FFFF0000")
            {
                if (WrdcBclkColor_center_left5.ToString() == "#FF326CF3")
                {
                    Wrdc_center_left5 += value;
                    methodE[4] = value;
                    D = 1;
                    IF = 0;
                }


                if (WrdcBclkColor_center_right5.ToString() == "#FFFF0000")
                {
                    wrdc_center_right5 += value;
                    methodAC[4] = value;
                    CM = 1;
                    IS = 0;
                }


            }





            // Center row, column 6 uses slot 5.
            if (WrdcBclkColor_center_left6.ToString() == "#FF326CF3" || WrdcBclkColor_center_right6.ToString() == "#FFFF0000")
            {
                if (WrdcBclkColor_center_left6.ToString() == "#FF326CF3")
                {
                    Wrdc_center_left6 += value;
                    methodE[5] = value;
                    D = 1;
                    IF = 0;
                }


                if (WrdcBclkColor_center_right6.ToString() == "#FFFF0000")
                {
                    wrdc_center_right6 += value;
                    methodAC[5] = value;
                    CM = 1;
                    IS = 0;
                }


            }





            // Center row, column 7 uses slot 6.
            if (WrdcBclkColor_center_left7.ToString() == "#FF326CF3" || WrdcBclkColor_center_right7.ToString() == "#FFFF0000")
            {
                if (WrdcBclkColor_center_left7.ToString() == "#FF326CF3")
                {
                    Wrdc_center_left7 += value;
                    methodE[6] = value;
                    D = 1;
                    IF = 0;
                }


                if (WrdcBclkColor_center_right7.ToString() == "#FFFF0000")
                {
                    wrdc_center_right7 += value;
                    methodAC[6] = value;
                    CM = 1;
                    IS = 0;
                }


            }




            // Center row, column 8 uses slot 7.
            if (WrdcBclkColor_center_left8.ToString() == "#FF326CF3" || WrdcBclkColor_center_right8.ToString() == "#FFFF0000")
            {
                if (WrdcBclkColor_center_left8.ToString() == "#FF326CF3")
                {
                    Wrdc_center_left8 += value;
                    methodE[7] = value;
                    D = 1;
                    IF = 0;
                }


                if (WrdcBclkColor_center_right8.ToString() == "#FFFF0000")
                {
                    wrdc_center_right8 += value;
                    methodAC[7] = value;
                    CM = 1;
                    IS = 0;
                }


            }





            // Center row, column 9 uses slot 8.
            if (WrdcBclkColor_center_left9.ToString() == "#FF326CF3" || WrdcBclkColor_center_right9.ToString() == "#FFFF0000")
            {
                if (WrdcBclkColor_center_left9.ToString() == "#FF326CF3")
                {
                    Wrdc_center_left9 += value;
                    methodE[8] = value;
                    D = 1;
                    IF = 0;
                }


                if (WrdcBclkColor_center_right9.ToString() == "#FFFF0000")
                {
                    wrdc_center_right9 += value;
                    methodAC[8] = value;
                    CM = 1;
                    IS = 0;
                }


            }




            // Center row, column 10 uses slot 9.
            if (WrdcBclkColor_center_left10.ToString() == "#FF326CF3" || WrdcBclkColor_center_right10.ToString() == "#FFFF0000")
            {
                if (WrdcBclkColor_center_left10.ToString() == "#FF326CF3")
                {
                    Wrdc_center_left10 += value;
                    methodE[9] = value;
                    D = 1;
                    IF = 0;
                }


                if (WrdcBclkColor_center_right10.ToString() == "#FFFF0000")
                {
                    wrdc_center_right10 += value;
                    methodAC[9] = value;
                    CM = 1;
                    IS = 0;
                }


            }







            // Center row, column 11 uses slot 10.
            if (WrdcBclkColor_center_left11.ToString() == "#FF326CF3" || WrdcBclkColor_center_right11.ToString() == "#FFFF0000")
            {
                if (WrdcBclkColor_center_left11.ToString() == "#FF326CF3")
                {
                    Wrdc_center_left11 += value;
                    methodE[10] = value;
                    D = 1;
                    IF = 0;
                }


                if (WrdcBclkColor_center_right11.ToString() == "#FFFF0000")
                {
                    wrdc_center_right11 += value;
                    methodAC[10] = value;
                    CM = 1;
                    IS = 0;
                }


            }






            // Center row, column 12 uses slot 11.
            if (WrdcBclkColor_center_left12.ToString() == "#FF326CF3" || WrdcBclkColor_center_right12.ToString() == "#FFFF0000")
            {
                if (WrdcBclkColor_center_left12.ToString() == "#FF326CF3")
                {
                    Wrdc_center_left12 += value;
                    methodE[11] = value;
                    D = 1;
                    IF = 0;
                }


                if (WrdcBclkColor_center_right12.ToString() == "#FFFF0000")
                {
                    wrdc_center_right12 += value;
                    methodAC[11] = value;
                    CM = 1;
                    IS = 0;
                }


            }




            // Center row, column 13 uses slot 12.
            if (WrdcBclkColor_center_left13.ToString() == "#FF326CF3" || WrdcBclkColor_center_right13.ToString() == "#FFFF0000")
            {
                if (WrdcBclkColor_center_left13.ToString() == "#FF326CF3")
                {
                    Wrdc_center_left13 += value;
                    methodE[12] = value;
                    D = 1;
                    IF = 0;
                }


                if (WrdcBclkColor_center_right13.ToString() == "#FFFF0000")
                {
                    wrdc_center_right13 += value;
                    methodAC[12] = value;
                    CM = 1;
                    IS = 0;
                }


            }





            // Center row, column 14 uses slot 13.
            if (WrdcBclkColor_center_left14.ToString() == "#FF326CF3" || WrdcBclkColor_center_right14.ToString() == "#FFFF0000")
            {
                if (WrdcBclkColor_center_left14.ToString() == "#FF326CF3")
                {
                    Wrdc_center_left14 += value;
                    methodE[13] = value;
                    D = 1;
                    IF = 0;
                }


                if (WrdcBclkColor_center_right14.ToString() == "#FFFF0000")
                {
                    wrdc_center_right14 += value;
                    methodAC[13] = value;
                    CM = 1;
                    IS = 0;
                }


            }





            // Center row, column 15 uses slot 14.
            if (WrdcBclkColor_center_left15.ToString() == "#FF326CF3" || WrdcBclkColor_center_right15.ToString() == "#FFFF0000")
            {
                if (WrdcBclkColor_center_left15.ToString() == "#FF326CF3")
                {
                    Wrdc_center_left15 += value;
                    methodE[14] = value;
                    D = 1;
                    IF = 0;
                }


                if (WrdcBclkColor_center_right15.ToString() == "#FFFF0000")
                {
                    wrdc_center_right15 += value;
                    methodAC[14] = value;
                    CM = 1;
                    IS = 0;
                }


            }





            // Center row, column 16 writes slot 15, completing methodE and methodAC.
            if (WrdcBclkColor_center_left16.ToString() == "#FF326CF3" || WrdcBclkColor_center_right16.ToString() == "#FFFF0000")
            {
                if (WrdcBclkColor_center_left16.ToString() == "#FF326CF3")
                {
                    Wrdc_center_left16 += value;
                    methodE[15] = value;
                    D = 1;
                    IF = 0;
                }


                if (WrdcBclkColor_center_right16.ToString() == "#FFFF0000")
                {
                    wrdc_center_right16 += value;
                    methodAC[15] = value;
                    CM = 1;
                    IS = 0;
                }


            }






            // Small row, column 1. The left ear writes Wrdc_small_left1 and methodI slot 0, the
            // right ear Wrdc_small_right1 and methodAS slot 0.
            if (WrdcBclkColor_small_left1.ToString() == "#FF326CF3" || WrdcBclkColor_small_right1.ToString() == "#FFFF0000")
            {
                if (WrdcBclkColor_small_left1.ToString() == "#FF326CF3")
                {
                    Wrdc_small_left1 += value;
                    methodI[0] = value;
                    D = 1;
                    IF = 0;
                }


                if (WrdcBclkColor_small_right1.ToString() == "#FFFF0000")
                {
                    Wrdc_small_right1 += value;
                    methodAS[0] = value;
                    CM = 1;
                    IS = 0;
                }


            }











            // Small row, column 2 uses slot 1 of methodI and methodAS.
            if (WrdcBclkColor_small_left2.ToString() == "#FF326CF3" || WrdcBclkColor_small_right2.ToString() == "#FFFF0000")
            {
                if (WrdcBclkColor_small_left2.ToString() == "#FF326CF3")
                {
                    Wrdc_small_left2 += value;
                    methodI[1] = value;
                    D = 1;
                    IF = 0;
                }


                if (WrdcBclkColor_small_right2.ToString() == "#FFFF0000")
                {
                    Wrdc_small_right2 += value;
                    methodAS[1] = value;
                    CM = 1;
                    IS = 0;
                }


            }






            // Small row, column 3 uses slot 2.
            if (WrdcBclkColor_small_left3.ToString() == "#FF326CF3" || WrdcBclkColor_small_right3.ToString() == "#FFFF0000")
            {
                if (WrdcBclkColor_small_left3.ToString() == "#FF326CF3")
                {
                    Wrdc_small_left3 += value;
                    methodI[2] = value;
                    D = 1;
                    IF = 0;
                }


                if (WrdcBclkColor_small_right3.ToString() == "#FFFF0000")
                {
                    Wrdc_small_right3 += value;
                    methodAS[2] = value;
                    CM = 1;
                    IS = 0;
                }


            }







            // Small row, column 4 uses slot 3.
            if (WrdcBclkColor_small_left4.ToString() == "#FF326CF3" || WrdcBclkColor_small_right4.ToString() == "#FFFF0000")
            {
                if (WrdcBclkColor_small_left4.ToString() == "#FF326CF3")
                {
                    Wrdc_small_left4 += value;
                    methodI[3] = value;
                    D = 1;
                    IF = 0;
                }


                if (WrdcBclkColor_small_right4.ToString() == "#FFFF0000")
                {
                    Wrdc_small_right4 += value;
                    methodAS[3] = value;
                    CM = 1;
                    IS = 0;
                }


            }






            // Small row, column 5 uses slot 4.
            if (WrdcBclkColor_small_left5.ToString() == "#FF326CF3" || WrdcBclkColor_small_right5.ToString() == "#FFFF0000")
            {
                if (WrdcBclkColor_small_left5.ToString() == "#FF326CF3")
                {
                    Wrdc_small_left5 += value;
                    methodI[4] = value;
                    D = 1;
                    IF = 0;
                }


                if (WrdcBclkColor_small_right5.ToString() == "#FFFF0000")
                {
                    Wrdc_small_right5 += value;
                    methodAS[4] = value;
                    CM = 1;
                    IS = 0;
                }


            }





            // Small row, column 6 uses slot 5.
            if (WrdcBclkColor_small_left6.ToString() == "#FF326CF3" || WrdcBclkColor_small_right6.ToString() == "#FFFF0000")
            {
                if (WrdcBclkColor_small_left6.ToString() == "#FF326CF3")
                {
                    Wrdc_small_left6 += value;
                    methodI[5] = value;
                    D = 1;
                    IF = 0;
                }


                if (WrdcBclkColor_small_right6.ToString() == "#FFFF0000")
                {
                    Wrdc_small_right6 += value;
                    methodAS[5] = value;
                    CM = 1;
                    IS = 0;
                }


            }






            // Small row, column 7 uses slot 6.
            if (WrdcBclkColor_small_left7.ToString() == "#FF326CF3" || WrdcBclkColor_small_right7.ToString() == "#FFFF0000")
            {
                if (WrdcBclkColor_small_left7.ToString() == "#FF326CF3")
                {
                    Wrdc_small_left7 += value;
                    methodI[6] = value;
                    D = 1;
                    IF = 0;
                }


                if (WrdcBclkColor_small_right7.ToString() == "#FFFF0000")
                {
                    Wrdc_small_right7 += value;
                    methodAS[6] = value;
                    CM = 1;
                    IS = 0;
                }


            }




            // Small row, column 8 uses slot 7.
            if (WrdcBclkColor_small_left8.ToString() == "#FF326CF3" || WrdcBclkColor_small_right8.ToString() == "#FFFF0000")
            {
                if (WrdcBclkColor_small_left8.ToString() == "#FF326CF3")
                {
                    Wrdc_small_left8 += value;
                    methodI[7] = value;
                    D = 1;
                    IF = 0;
                }


                if (WrdcBclkColor_small_right8.ToString() == "#FFFF0000")
                {
                    Wrdc_small_right8 += value;
                    methodAS[7] = value;
                    CM = 1;
                    IS = 0;
                }


            }






            // Small row, column 9 uses slot 8.
            if (WrdcBclkColor_small_left9.ToString() == "#FF326CF3" || WrdcBclkColor_small_right9.ToString() == "#FFFF0000")
            {
                if (WrdcBclkColor_small_left9.ToString() == "#FF326CF3")
                {
                    Wrdc_small_left9 += value;
                    methodI[8] = value;
                    D = 1;
                    IF = 0;
                }


                if (WrdcBclkColor_small_right9.ToString() == "#FFFF0000")
                {
                    Wrdc_small_right9 += value;
                    methodAS[8] = value;
                    CM = 1;
                    IS = 0;
                }


            }






            // Small row, column 10 uses slot 9.
            if (WrdcBclkColor_small_left10.ToString() == "#FF326CF3" || WrdcBclkColor_small_right10.ToString() == "#FFFF0000")
            {
                if (WrdcBclkColor_small_left10.ToString() == "#FF326CF3")
                {
                    Wrdc_small_left10 += value;
                    methodI[9] = value;
                    D = 1;
                    IF = 0;
                }


                if (WrdcBclkColor_small_right10.ToString() == "#FFFF0000")
                {
                    Wrdc_small_right10 += value;
                    methodAS[9] = value;
                    CM = 1;
                    IS = 0;
                }


            }







            // Small row, column 11 uses slot 10.
            if (WrdcBclkColor_small_left11.ToString() == "#FF326CF3" || WrdcBclkColor_small_right11.ToString() == "#FFFF0000")
            {
                if (WrdcBclkColor_small_left11.ToString() == "#FF326CF3")
                {
                    Wrdc_small_left11 += value;
                    methodI[10] = value;
                    D = 1;
                    IF = 0;
                }


                if (WrdcBclkColor_small_right11.ToString() == "#FFFF0000")
                {
                    Wrdc_small_right11 += value;
                    methodAS[10] = value;
                    CM = 1;
                    IS = 0;
                }


            }





            // Small row, column 12 uses slot 11.
            if (WrdcBclkColor_small_left12.ToString() == "#FF326CF3" || WrdcBclkColor_small_right12.ToString() == "#FFFF0000")
            {
                if (WrdcBclkColor_small_left12.ToString() == "#FF326CF3")
                {
                    Wrdc_small_left12 += value;
                    methodI[11] = value;
                    D = 1;
                    IF = 0;
                }


                if (WrdcBclkColor_small_right12.ToString() == "#FFFF0000")
                {
                    Wrdc_small_right12 += value;
                    methodAS[11] = value;
                    CM = 1;
                    IS = 0;
                }


            }








            // Small row, column 13 uses slot 12.
            if (WrdcBclkColor_small_left13.ToString() == "#FF326CF3" || WrdcBclkColor_small_right13.ToString() == "#FFFF0000")
            {
                if (WrdcBclkColor_small_left13.ToString() == "#FF326CF3")
                {
                    Wrdc_small_left13 += value;
                    methodI[12] = value;
                    D = 1;
                    IF = 0;
                }


                if (WrdcBclkColor_small_right13.ToString() == "#FFFF0000")
                {
                    Wrdc_small_right13 += value;
                    methodAS[12] = value;
                    CM = 1;
                    IS = 0;
                }


            }






            // Small row, column 14 uses slot 13.
            if (WrdcBclkColor_small_left14.ToString() == "#FF326CF3" || WrdcBclkColor_small_right14.ToString() == "#FFFF0000")
            {
                if (WrdcBclkColor_small_left14.ToString() == "#FF326CF3")
                {
                    Wrdc_small_left14 += value;
                    methodI[13] = value;
                    D = 1;
                    IF = 0;
                }


                if (WrdcBclkColor_small_right14.ToString() == "#FFFF0000")
                {
                    Wrdc_small_right14 += value;
                    methodAS[13] = value;
                    CM = 1;
                    IS = 0;
                }


            }





            // Small row, column 15 uses slot 14.
            if (WrdcBclkColor_small_left15.ToString() == "#FF326CF3" || WrdcBclkColor_small_right15.ToString() == "#FFFF0000")
            {
                if (WrdcBclkColor_small_left15.ToString() == "#FF326CF3")
                {
                    Wrdc_small_left15 += value;
                    methodI[14] = value;
                    D = 1;
                    IF = 0;
                }


                if (WrdcBclkColor_small_right15.ToString() == "#FFFF0000")
                {
                    Wrdc_small_right15 += value;
                    methodAS[14] = value;
                    CM = 1;
                    IS = 0;
                }


            }







            // Small row, column 16 writes slot 15, the last channel cell visited before the mix
            // checks.
            if (WrdcBclkColor_small_left16.ToString() == "#FF326CF3" || WrdcBclkColor_small_right16.ToString() == "#FFFF0000")
            {
                if (WrdcBclkColor_small_left16.ToString() == "#FF326CF3")
                {
                    Wrdc_small_left16 += value;
                    methodI[15] = value;
                    D = 1;
                    IF = 0;
                }


                if (WrdcBclkColor_small_right16.ToString() == "#FFFF0000")
                {
                    Wrdc_small_right16 += value;
                    methodAS[15] = value;
                    CM = 1;
                    IS = 0;
                }


            }





            // An MPO step combined with any channel cell of the same ear is refused. Mixing
            // across ears, such as left MPO with right channel cells, passes. When this return
            // happens, the channel fields stepped above on both ears are restored, and
            // GetYMaxVauleByPo is not called.
            if ((IF2 == 0 && IF == 0) || (IN == 0 && IS == 0))
            {
                Wrdc_big_left1 -= methodD[0];
                Wrdc_big_left2 -= methodD[1];
                Wrdc_big_left3 -= methodD[2];
                Wrdc_big_left4 -= methodD[3];
                Wrdc_big_left5 -= methodD[4];
                Wrdc_big_left6 -= methodD[5];
                Wrdc_big_left7 -= methodD[6];
                Wrdc_big_left8 -= methodD[7];
                Wrdc_big_left9 -= methodD[8];
                Wrdc_big_left10 -= methodD[9];
                Wrdc_big_left11 -= methodD[10];
                Wrdc_big_left12 -= methodD[11];
                Wrdc_big_left13 -= methodD[12];
                Wrdc_big_left14 -= methodD[13];
                Wrdc_big_left15 -= methodD[14];
                Wrdc_big_left16 -= methodD[15];
                Wrdc_center_left1 -= methodE[0];
                Wrdc_center_left2 -= methodE[1];
                Wrdc_center_left3 -= methodE[2];
                Wrdc_center_left4 -= methodE[3];
                Wrdc_center_left5 -= methodE[4];
                Wrdc_center_left6 -= methodE[5];
                Wrdc_center_left7 -= methodE[6];
                Wrdc_center_left8 -= methodE[7];
                Wrdc_center_left9 -= methodE[8];
                Wrdc_center_left10 -= methodE[9];
                Wrdc_center_left11 -= methodE[10];
                Wrdc_center_left12 -= methodE[11];
                Wrdc_center_left13 -= methodE[12];
                Wrdc_center_left14 -= methodE[13];
                Wrdc_center_left15 -= methodE[14];
                Wrdc_center_left16 -= methodE[15];
                Wrdc_small_left1 -= methodI[0];
                Wrdc_small_left2 -= methodI[1];
                Wrdc_small_left3 -= methodI[2];
                Wrdc_small_left4 -= methodI[3];
                Wrdc_small_left5 -= methodI[4];
                Wrdc_small_left6 -= methodI[5];
                Wrdc_small_left7 -= methodI[6];
                Wrdc_small_left8 -= methodI[7];
                Wrdc_small_left9 -= methodI[8];
                Wrdc_small_left10 -= methodI[9];
                Wrdc_small_left11 -= methodI[10];
                Wrdc_small_left12 -= methodI[11];
                Wrdc_small_left13 -= methodI[12];
                Wrdc_small_left14 -= methodI[13];
                Wrdc_small_left15 -= methodI[14];
                Wrdc_small_left16 -= methodI[15];
                Wrdc_big_right1 -= methodZ[0];
                Wrdc_big_right2 -= methodZ[1];
                Wrdc_big_right3 -= methodZ[2];
                Wrdc_big_right4 -= methodZ[3];
                Wrdc_big_right5 -= methodZ[4];
                Wrdc_big_right6 -= methodZ[5];
                Wrdc_big_right7 -= methodZ[6];
                Wrdc_big_right8 -= methodZ[7];
                Wrdc_big_right9 -= methodZ[8];
                Wrdc_big_right10 -= methodZ[9];
                Wrdc_big_right11 -= methodZ[10];
                Wrdc_big_right12 -= methodZ[11];
                Wrdc_big_right13 -= methodZ[12];
                Wrdc_big_right14 -= methodZ[13];
                Wrdc_big_right15 -= methodZ[14];
                Wrdc_big_right16 -= methodZ[15];
                wrdc_center_right1 -= methodAC[0];
                wrdc_center_right2 -= methodAC[1];
                wrdc_center_right3 -= methodAC[2];
                wrdc_center_right4 -= methodAC[3];
                wrdc_center_right5 -= methodAC[4];
                wrdc_center_right6 -= methodAC[5];
                wrdc_center_right7 -= methodAC[6];
                wrdc_center_right8 -= methodAC[7];
                wrdc_center_right9 -= methodAC[8];
                wrdc_center_right10 -= methodAC[9];
                wrdc_center_right11 -= methodAC[10];
                wrdc_center_right12 -= methodAC[11];
                wrdc_center_right13 -= methodAC[12];
                wrdc_center_right14 -= methodAC[13];
                wrdc_center_right15 -= methodAC[14];
                wrdc_center_right16 -= methodAC[15];
                Wrdc_small_right1 -= methodAS[0];
                Wrdc_small_right2 -= methodAS[1];
                Wrdc_small_right3 -= methodAS[2];
                Wrdc_small_right4 -= methodAS[3];
                Wrdc_small_right5 -= methodAS[4];
                Wrdc_small_right6 -= methodAS[5];
                Wrdc_small_right7 -= methodAS[6];
                Wrdc_small_right8 -= methodAS[7];
                Wrdc_small_right9 -= methodAS[8];
                Wrdc_small_right10 -= methodAS[9];
                Wrdc_small_right11 -= methodAS[10];
                Wrdc_small_right12 -= methodAS[11];
                Wrdc_small_right13 -= methodAS[12];
                Wrdc_small_right14 -= methodAS[13];
                Wrdc_small_right15 -= methodAS[14];
                Wrdc_small_right16 -= methodAS[15];

                ResourceDictionary dic = Application.Current.Resources.MergedDictionaries[2];

                var str = dic["Please adjust MPO data separately"].ToString();

                Growl.Info(str, "");
                return;
            }
            // Passes, in order, the step, the two ear flags, the three row arrays (each left then
            // right) and finally m and bc. The leading 1 and 0 are passed as given.
            GetYMaxVauleByPo(1, 0, value, D, CM, methodD, methodZ, methodE, methodAC, methodI, methodAS, m, bc);






        }
    }
}
