/*
 * Applies one fine-tuning step to whichever band cells are selected on screen, then passes the
 * per-ear results to the curve redraw. Selection is read from each cell's brush property. A cell
 * counts as selected for the left ear when its colour string is "#FF326CF3" and for the right ear
 * when it is "#FFFF0000". The output-limit row is stepped only when all seventeen of an ear's
 * limit cells are selected, and the new values go into a fresh list rather than back into the
 * model array. Gain properties are changed immediately. Flags and sixteen-slot delta arrays record
 * what changed for GetYMaxVauleByPo. An ear whose limit and gains were both touched in this call
 * has its limit step dropped, and the gain changes are still redrawn.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using HandyControl.Controls;
using NorriRen.Desk.Core.ViewModels.Fitting;
using NorriRen.Desk.Core.Views;
using NorriRen.Desk.Core.Views.Fitting;
using LiveChartsCore.SkiaSharpView;
using LiveChartsCore.SkiaSharpView.Drawing;
using LiveChartsCore.SkiaSharpView.Painting;
using log4net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SkiaSharp;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input.StylusPlugIns;
using System.Windows.Media;
using System.Windows.Media.Media3D;
using Color = SkiaSharp.SKColor;
namespace NorriRen.Desk.Core.ViewModels.Fitting;
public partial class FineTurningA16ViewModel : ObservableObject
{
    

    /// <summary>
    /// Performs one step of size value. Control runs top to bottom: the left limit row, the right
    /// limit row, then the big, center and small gain bands for both ears, then the conflict check
    /// that may show a warning before the redraw call. The limit code only looks at the sign of
    /// value, and a zero value goes through the same branch as a negative one. Gain bands receive
    /// value exactly as given. With value 0, gains therefore stay unchanged, but the flags of every
    /// selected band are still set.
    /// </summary>
    public void swichvalue(int value)
    {
        // Per-band step for the left big gains. Slot k-1 holds value when band k was selected and
        // stays 0 otherwise, so GetYMaxVauleByPo always receives a full sixteen-slot delta, even
        // when only one band moved.
        int[] d = new int[16];
        // Same per-band delta layout, for the left center gains.
        int[] e = new int[16];
        // Same per-band delta layout, for the left small gains.
        int[] i = new int[16];
        // New left limit values, one per mpoTK entry. It is filled only when the whole left limit
        // row is selected and the model and config are present. Otherwise it stays empty and is
        // passed on empty.
        List<int> s = new List<int>();

        // Same per-band delta layout, for the right big gains.
        int[] z = new int[16];
        // Same per-band delta layout, for the right center gains.
        int[] ac = new int[16];
        // Same per-band delta layout, for the right small gains.
        int[] at = new int[16];
        // New right limit values, filled under the same conditions as s but for the right ear, and
        // otherwise passed on empty.
        List<int> bc = new List<int>();

        // Set to 1 when anything on the left ear changed, through either the limit row or any gain
        // band. It is passed to GetYMaxVauleByPo as the left-ear change flag.
        int book = 0;

        // Right-ear counterpart of book, set to 1 by a right limit step or any right gain band.
        int ele = 0;

        // These four start at 2 and drop to 0 as markers: num2 for a left limit step, num3 for any
        // left gain band, num4 for a right limit step and num5 for any right gain band. Only the
        // pairings tested at the end matter, and 2 simply means untouched.
        int num2 = 2;
        int num3 = 2;
        int num4 = 2;
        int num5 = 2;



        //增加y整体坐标
        if (WrdcBclkColor_mpo_left1.ToString() == "#FF326CF3" && WrdcBclkColor_mpo_left2.ToString() == "#FF326CF3"
                    && WrdcBclkColor_mpo_left3.ToString() == "#FF326CF3" && WrdcBclkColor_mpo_left4.ToString() == "#FF326CF3"
                    && WrdcBclkColor_mpo_left5.ToString() == "#FF326CF3" && WrdcBclkColor_mpo_left6.ToString() == "#FF326CF3"
                    && WrdcBclkColor_mpo_left7.ToString() == "#FF326CF3" && WrdcBclkColor_mpo_left8.ToString() == "#FF326CF3"
                    && WrdcBclkColor_mpo_left9.ToString() == "#FF326CF3" && WrdcBclkColor_mpo_left10.ToString() == "#FF326CF3"
                    && WrdcBclkColor_mpo_left11.ToString() == "#FF326CF3" && WrdcBclkColor_mpo_left12.ToString() == "#FF326CF3"
                    && WrdcBclkColor_mpo_left13.ToString() == "#FF326CF3" && WrdcBclkColor_mpo_left14.ToString() == "#FF326CF3"
                    && WrdcBclkColor_mpo_left15.ToString() == "#FF326CF3" && WrdcBclkColor_mpo_left16.ToString() == "#FF326CF3"
                    && WrdcBclkColor_mpo_left17.ToString() == "#FF326CF3"
           )
        {
            // The left limit row is handled only because all seventeen left limit cells carry the
            // selection string; a partial selection skips this whole block. A positive value
            // lowers every entry by one, and anything else raises every entry by one, whatever the
            // size of value.
            if (value > 0)
            {
                // Without a loaded left model or config this block does nothing. s stays empty,
                // book and num2 keep their values, and the gain bands below still run.
                if (MianViewModel.VM.ASPinfoModel_left_A16 != null)
                {
                    if (MianViewModel.VM.ASPinfoModel_left_A16.cfg != null)
                    {
                        // mpoTK is only read here. The stepped values are collected in s, and this
                        // method never writes them back into the array.
                        var array = MianViewModel.VM.ASPinfoModel_left_A16.cfg.cfg.mpoTK;

                        // True when every entry equals the first, the one case where the whole row
                        // can sit on the floor together and the step is refused.
                        var allSelectedNumber = array.All(x => x == array[0]);
                        if (allSelectedNumber == true)
                        {
                            // For example, mpoTK all 0 with value 3 shows the tip and returns at
                            // once. No gain band, flag or redraw is processed for either ear in
                            // this call, even if gain cells are also selected.
                            if (array[0] <= 0)
                            {
                                // The localised tip is looked up by its English key in the merged
                                // dictionary at index 2 of the application resources. Every tip in
                                // this method uses the same dictionary and lookup pattern.
                                ResourceDictionary resource = Application.Current.Resources.MergedDictionaries[2];
                                string tip = resource[@"When MPO is adjusted, the maximum limit is reached"].ToString();
                                // Growl.Info shows a non-blocking HandyControl notification; the
                                // step itself is dropped by the return that follows.
                                HandyControl.Controls.Growl.Info(tip);
                                return;
                            }
                        }

                        // Entries already at 0 stay at 0 and the rest drop by one, so a mixed row
                        // moves without going below the floor. For example, [0, 3, 15] becomes [0,
                        // 2, 14] in s.
                        for (int index = 0; index < array.Length; index++)
                        {
                            if (array[index] <= 0)
                            {
                                s.Add(0);
                                continue;
                            }
                            int m = array[index] - 1;
                            s.Add(m);
                        }
                        // The log holds mpoTK as it was before the step, because the new values
                        // exist only in s at this point.
                        _log.Info("mpo调节数据：" + JsonConvert.SerializeObject(MianViewModel.VM.ASPinfoModel_left_A16.cfg.cfg.mpoTK));
                        // Marks the left ear as changed, and marks num2 as a limit step for the
                        // final pairing with num3.
                        book = 1;
                        num2 = 0;
                    }
                }
            }
            else
            {
                // Zero and negative values both come here, and each raises the left limit row by
                // one.
                if (MianViewModel.VM.ASPinfoModel_left_A16 != null)
                {
                    // Same null guards as the decrease branch. A missing config leaves s empty and
                    // the flags untouched.
                    if (MianViewModel.VM.ASPinfoModel_left_A16.cfg != null)
                    {
                        var array = MianViewModel.VM.ASPinfoModel_left_A16.cfg.cfg.mpoTK;
                        var allSelectedNumber = array.All(x => x == array[0]);
                        if (allSelectedNumber == true)
                        {
                            // When every entry is already 15, the whole row is at the ceiling. The
                            // tip is shown and the method returns before any gain or redraw work.
                            if (array[0] >= 15)
                            {
                                ResourceDictionary resource = Application.Current.Resources.MergedDictionaries[2];
                                string tip = resource[@"When MPO is adjusted, the maximum limit is reached"].ToString();
                                HandyControl.Controls.Growl.Info(tip);
                                return;
                            }
                        }
                        // Entries at or above 15 are written as 15 and the rest rise by one. For
                        // example, [0, 14, 15] becomes [1, 15, 15], and any entry above 15 in
                        // mpoTK comes out as 15 in s.
                        for (int index = 0; index < array.Length; index++)
                        {
                            if (array[index] >= 15)
                            {
                                s.Add(15);
                                continue;
                            }
                            int m = array[index] + 1;
                            s.Add(m);
                        }
                        // Logs the row before the step and sets the same left flags as the
                        // decrease branch.
                        _log.Info("mpo调节数据：" + JsonConvert.SerializeObject(MianViewModel.VM.ASPinfoModel_left_A16.cfg.cfg.mpoTK));
                        book = 1;
                        num2 = 0;
                    }
                }
            }
        }

        // Right limit row, mirroring the left block but keyed on the right selection string and
        // writing into bc, ele and num4. Its early returns can come after the left block has
        // already filled s. Because s is only a local list and no gain property has been touched
        // yet, such a return still leaves both ears unchanged.
        if (WrdcBclkColor_mpo_right1.ToString() == "#FFFF0000" && WrdcBclkColor_mpo_right2.ToString() == "#FFFF0000"
            && WrdcBclkColor_mpo_right3.ToString() == "#FFFF0000" && WrdcBclkColor_mpo_right4.ToString() == "#FFFF0000"
            && WrdcBclkColor_mpo_right5.ToString() == "#FFFF0000" && WrdcBclkColor_mpo_right6.ToString() == "#FFFF0000"
            && WrdcBclkColor_mpo_right7.ToString() == "#FFFF0000" && WrdcBclkColor_mpo_right8.ToString() == "#FFFF0000"
            && WrdcBclkColor_mpo_right9.ToString() == "#FFFF0000" && WrdcBclkColor_mpo_right10.ToString() == "#FFFF0000"
            && WrdcBclkColor_mpo_right11.ToString() == "#FFFF0000" && WrdcBclkColor_mpo_right12.ToString() == "#FFFF0000"
            && WrdcBclkColor_mpo_right13.ToString() == "#FFFF0000" && WrdcBclkColor_mpo_right14.ToString() == "#FFFF0000"
            && WrdcBclkColor_mpo_right15.ToString() == "#FFFF0000" && WrdcBclkColor_mpo_right16.ToString() == "#FFFF0000"
            && WrdcBclkColor_mpo_right17.ToString() == "#FFFF0000")
        {
            // A positive value lowers the right row by one per entry, with each entry floored at
            // 0.
            if (value > 0)
            {
                // A missing right model or config leaves bc empty and ele and num4 untouched, and
                // the method carries on to the gain bands.
                if (MianViewModel.VM.ASPinfoModel_right_A16 != null)
                {
                    if (MianViewModel.VM.ASPinfoModel_right_A16.cfg != null)
                    {
                        var array = MianViewModel.VM.ASPinfoModel_right_A16.cfg.cfg.mpoTK;
                        var allSelectedNumber = array.All(x => x == array[0]);
                        if (allSelectedNumber == true)
                        {
                            // Every right entry is at 0, so the tip is shown and the method
                            // returns with nothing applied to either ear.
                            if (array[0] <= 0)
                            {
                                ResourceDictionary resource = Application.Current.Resources.MergedDictionaries[2];
                                string tip = resource[@"When MPO is adjusted, the maximum limit is reached"].ToString();
                                HandyControl.Controls.Growl.Info(tip);
                                return;
                            }

                        }
                        // For example, right mpoTK [2, 0, 7] with value 1 gives bc [1, 0, 6].
                        for (int index = 0; index < array.Length; index++)
                        {
                            if (array[index] <= 0)
                            {
                                bc.Add(0);
                                continue;
                            }
                            int m = array[index] - 1;
                            bc.Add(m);
                        }
                        // As on the left, the logged array is the right row before the step.
                        _log.Info("mpo调节数据：" + JsonConvert.SerializeObject(MianViewModel.VM.ASPinfoModel_right_A16.cfg.cfg.mpoTK));
                        // Marks a right limit step for the final pairing with num5.
                        ele = 1;
                        num4 = 0;
                    }
                }
            }
            else
            {
                // A zero or negative value raises the right row by one per entry, capped at 15.
                if (MianViewModel.VM.ASPinfoModel_right_A16 != null)
                {
                    if (MianViewModel.VM.ASPinfoModel_right_A16.cfg != null)
                    {
                        var array = MianViewModel.VM.ASPinfoModel_right_A16.cfg.cfg.mpoTK;
                        var allSelectedNumber = array.All(x => x == array[0]);
                        if (allSelectedNumber == true)
                        {
                            // Every right entry is at 15, so the row cannot rise and the whole
                            // call is abandoned.
                            if (array[0] >= 15)
                            {
                                ResourceDictionary resource = Application.Current.Resources.MergedDictionaries[2];
                                string tip = resource[@"When MPO is adjusted, the maximum limit is reached"].ToString();
                                HandyControl.Controls.Growl.Info(tip);
                                return;
                            }
                        }

                        // For example, right mpoTK [15, 9, 20] gives bc [15, 10, 15].
                        for (int index = 0; index < array.Length; index++)
                        {
                            if (array[index] >= 15)
                            {
                                bc.Add(15);
                                continue;
                            }
                            int m = array[index] + 1;
                            bc.Add(m);
                        }
                        _log.Info("mpo调节数据：" + JsonConvert.SerializeObject(MianViewModel.VM.ASPinfoModel_right_A16.cfg.cfg.mpoTK));
                        // Sets the same right flags as the decrease branch.
                        ele = 1;
                        num4 = 0;
                    }
                }
            }
        }




        //左右耳最大
        if (WrdcBclkColor_big_left1.ToString() == "#FF326CF3"
           || WrdcBclkColor_big_right1.ToString() == "#FFFF0000")
        {
            // Each of the sixteen band blocks follows one pattern. The outer test admits the band
            // if either ear's cell is selected, and each inner test acts for its own ear, so one
            // call can step the same band on both ears. The property is changed at once, before
            // the conflict check at the end, so the change stays even when that check shows the
            // warning, and it is still redrawn.
            if (WrdcBclkColor_big_left1.ToString() == "#FF326CF3")
            {
                // For example, Wrdc_big_left1 at 10 with value -2 becomes 8 and d[0] becomes -2.
                // No bound is applied to gain properties in this method.
                Wrdc_big_left1 += value;
                // Records the step in band 1's slot, so that the delta array matches the property
                // just changed.
                d[0] = value;
                // book and num3 mark a left gain change. num3 is what the final check pairs with
                // num2.
                book = 1;
                num3 = 0;
            }
            // The right cell of the same band is tested on its own, whatever the left result was.
            if (WrdcBclkColor_big_right1.ToString() == "#FFFF0000")
            {
                // For example, with both band 1 cells selected and value 1, Wrdc_big_left1 and
                // Wrdc_big_right1 each rise by one, and d[0] and z[0] are both 1.
                Wrdc_big_right1 += value;
                z[0] = value;
                // ele and num5 mark a right gain change. num5 is paired with num4 at the end.
                ele = 1;
                num5 = 0;
            }
        }
        // Band 2 uses slot 1, and in general band k maps to slot k-1 in d and z.
        if (WrdcBclkColor_big_left2.ToString() == "#FF326CF3"
            || WrdcBclkColor_big_right2.ToString() == "#FFFF0000")
        {
            if (WrdcBclkColor_big_left2.ToString() == "#FF326CF3")
            {
                Wrdc_big_left2 += value;
                d[1] = value;
                book = 1;
                num3 = 0;
            }
            if (WrdcBclkColor_big_right2.ToString() == "#FFFF0000")
            {
                Wrdc_big_right2 += value;
                z[1] = value;
                ele = 1;
                num5 = 0;
            }
        }

        // Band 3, same pattern, slot 2.
        if (WrdcBclkColor_big_left3.ToString() == "#FF326CF3"
          || WrdcBclkColor_big_right3.ToString() == "#FFFF0000")
        {
            if (WrdcBclkColor_big_left3.ToString() == "#FF326CF3")
            {
                Wrdc_big_left3 += value;
                d[2] = value;
                book = 1;
                num3 = 0;
            }
            if (WrdcBclkColor_big_right3.ToString() == "#FFFF0000")
            {
                Wrdc_big_right3 += value;
                z[2] = value;
                ele = 1;
                num5 = 0;
            }
        }
        if (WrdcBclkColor_big_left4.ToString() == "#FF326CF3"
          || WrdcBclkColor_big_right4.ToString() == "#FFFF0000")
        {
            if (WrdcBclkColor_big_left4.ToString() == "#FF326CF3")
            {
                Wrdc_big_left4 += value;
                d[3] = value;
                book = 1;
                num3 = 0;
            }
            if (WrdcBclkColor_big_right4.ToString() == "#FFFF0000")
            {
                Wrdc_big_right4 += value;
                z[3] = value;
                ele = 1;
                num5 = 0;
            }
        }

        if (WrdcBclkColor_big_left5.ToString() == "#FF326CF3"
           || WrdcBclkColor_big_right5.ToString() == "#FFFF0000")
        {
            if (WrdcBclkColor_big_left5.ToString() == "#FF326CF3")
            {
                Wrdc_big_left5 += value;
                d[4] = value;
                book = 1;
                num3 = 0;
            }
            if (WrdcBclkColor_big_right5.ToString() == "#FFFF0000")
            {
                Wrdc_big_right5 += value;
                z[4] = value;
                ele = 1;
                num5 = 0;
            }
        }
        if (WrdcBclkColor_big_left6.ToString() == "#FF326CF3"
            || WrdcBclkColor_big_right6.ToString() == "#FFFF0000")
        {
            if (WrdcBclkColor_big_left6.ToString() == "#FF326CF3")
            {
                Wrdc_big_left6 += value;
                d[5] = value;
                book = 1;
                num3 = 0;
            }
            if (WrdcBclkColor_big_right6.ToString() == "#FFFF0000")
            {
                Wrdc_big_right6 += value;
                z[5] = value;
                ele = 1;
                num5 = 0;
            }
        }

        if (WrdcBclkColor_big_left7.ToString() == "#FF326CF3"
           || WrdcBclkColor_big_right7.ToString() == "#FFFF0000")
        {
            if (WrdcBclkColor_big_left7.ToString() == "#FF326CF3")
            {
                Wrdc_big_left7 += value;
                d[6] = value;
                book = 1;
                num3 = 0;
            }
            if (WrdcBclkColor_big_right7.ToString() == "#FFFF0000")
            {
                Wrdc_big_right7 += value;
                z[6] = value;
                ele = 1;
                num5 = 0;
            }
        }
        // Band 8 uses slot 7. Selecting several bands simply repeats the flag assignments, which
        // has no further effect.
        if (WrdcBclkColor_big_left8.ToString() == "#FF326CF3" || WrdcBclkColor_big_right8.ToString() == "#FFFF0000")
        {
            if (WrdcBclkColor_big_left8.ToString() == "#FF326CF3")
            {
                Wrdc_big_left8 += value;
                d[7] = value;
                book = 1;
                num3 = 0;
            }
            if (WrdcBclkColor_big_right8.ToString() == "#FFFF0000")
            {
                Wrdc_big_right8 += value;
                z[7] = value;
                ele = 1;
                num5 = 0;
            }
        }

        if (WrdcBclkColor_big_left9.ToString() == "#FF326CF3"
           || WrdcBclkColor_big_right9.ToString() == "#FFFF0000")
        {
            if (WrdcBclkColor_big_left9.ToString() == "#FF326CF3")
            {
                Wrdc_big_left9 += value;
                d[8] = value;
                book = 1;
                num3 = 0;
            }
            if (WrdcBclkColor_big_right9.ToString() == "#FFFF0000")
            {
                Wrdc_big_right9 += value;
                z[8] = value;
                ele = 1;
                num5 = 0;
            }
        }
        if (WrdcBclkColor_big_left10.ToString() == "#FF326CF3"
           || WrdcBclkColor_big_right10.ToString() == "#FFFF0000")
        {
            if (WrdcBclkColor_big_left10.ToString() == "#FF326CF3")
            {
                Wrdc_big_left10 += value;
                d[9] = value;
                book = 1;
                num3 = 0;
            }
            if (WrdcBclkColor_big_right10.ToString() == "#FFFF0000")
            {
                Wrdc_big_right10 += value;
                z[9] = value;
                ele = 1;
                num5 = 0;
            }
        }

        if (WrdcBclkColor_big_left11.ToString() == "#FF326CF3"
          || WrdcBclkColor_big_right11.ToString() == "#FFFF0000")
        {
            if (WrdcBclkColor_big_left11.ToString() == "#FF326CF3")
            {
                Wrdc_big_left11 += value;
                d[10] = value;
                book = 1;
                num3 = 0;
            }
            if (WrdcBclkColor_big_right11.ToString() == "#FFFF0000")
            {
                Wrdc_big_right11 += value;
                z[10] = value;
                ele = 1;
                num5 = 0;
            }
        }
        if (WrdcBclkColor_big_left12.ToString() == "#FF326CF3"
           || WrdcBclkColor_big_right12.ToString() == "#FFFF0000")
        {
            if (WrdcBclkColor_big_left12.ToString() == "#FF326CF3")
            {
                Wrdc_big_left12 += value;
                d[11] = value;
                book = 1;
                num3 = 0;
            }
            if (WrdcBclkColor_big_right12.ToString() == "#FFFF0000")
            {
                Wrdc_big_right12 += value;
                z[11] = value;
                ele = 1;
                num5 = 0;
            }
        }

        if (WrdcBclkColor_big_left13.ToString() == "#FF326CF3" || WrdcBclkColor_big_right13.ToString() == "#FFFF0000")
        {
            if (WrdcBclkColor_big_left13.ToString() == "#FF326CF3")
            {
                Wrdc_big_left13 += value;
                d[12] = value;
                book = 1;
                num3 = 0;
            }
            if (WrdcBclkColor_big_right13.ToString() == "#FFFF0000")
            {
                Wrdc_big_right13 += value;
                z[12] = value;
                ele = 1;
                num5 = 0;
            }
        }
        if (WrdcBclkColor_big_left14.ToString() == "#FF326CF3"
            || WrdcBclkColor_big_right14.ToString() == "#FFFF0000")
        {
            if (WrdcBclkColor_big_left14.ToString() == "#FF326CF3")
            {
                Wrdc_big_left14 += value;
                d[13] = value;
                book = 1;
                num3 = 0;
            }
            if (WrdcBclkColor_big_right14.ToString() == "#FFFF0000")
            {
                Wrdc_big_right14 += value;
                z[13] = value;
                ele = 1;
                num5 = 0;
            }
        }

        if (WrdcBclkColor_big_left15.ToString() == "#FF326CF3"
            || WrdcBclkColor_big_right15.ToString() == "#FFFF0000")
        {
            if (WrdcBclkColor_big_left15.ToString() == "#FF326CF3")
            {
                Wrdc_big_left15 += value;
                d[14] = value;
                book = 1;
                num3 = 0;
            }
            if (WrdcBclkColor_big_right15.ToString() == "#FFFF0000")
            {
                Wrdc_big_right15 += value;
                z[14] = value;
                ele = 1;
                num5 = 0;
            }
        }
        // Band 16 fills slot 15, the last index of the sixteen-slot delta arrays.
        if (WrdcBclkColor_big_left16.ToString() == "#FF326CF3"
            || WrdcBclkColor_big_right16.ToString() == "#FFFF0000")
        {
            if (WrdcBclkColor_big_left16.ToString() == "#FF326CF3")
            {
                Wrdc_big_left16 += value;
                d[15] = value;
                book = 1;
                num3 = 0;
            }

            if (WrdcBclkColor_big_right16.ToString() == "#FFFF0000")
            {
                Wrdc_big_right16 += value;
                z[15] = value;
                ele = 1;
                num5 = 0;
            }
        }

        //左右耳中间

        if (WrdcBclkColor_center_left1.ToString() == "#FF326CF3"
           || WrdcBclkColor_center_right1.ToString() == "#FFFF0000")
        {
            // Center bands follow the same pattern, writing left steps into e and right steps into
            // ac. They set the same flags as the big bands, so any mix of big, center and small
            // cells on one ear counts as a single gain change for that ear.
            if (WrdcBclkColor_center_left1.ToString() == "#FF326CF3")
            {
                Wrdc_center_left1 += value;
                e[0] = value;
                book = 1;
                num3 = 0;
            }
            if (WrdcBclkColor_center_right1.ToString() == "#FFFF0000")
            {
                // The right center properties carry the lower-case name wrdc_center_rightN, unlike
                // the other gain properties, and take the same += value step.
                wrdc_center_right1 += value;
                // ac slot 0 holds the right center step for band 1.
                ac[0] = value;
                ele = 1;
                num5 = 0;
            }
        }
        if (WrdcBclkColor_center_left2.ToString() == "#FF326CF3"
            || WrdcBclkColor_center_right2.ToString() == "#FFFF0000")
        {
            if (WrdcBclkColor_center_left2.ToString() == "#FF326CF3")
            {
                Wrdc_center_left2 += value;
                e[1] = value;
                book = 1;
                num3 = 0;
            }
            if (WrdcBclkColor_center_right2.ToString() == "#FFFF0000")
            {
                wrdc_center_right2 += value;
                ac[1] = value;
                ele = 1;
                num5 = 0;
            }
        }

        if (WrdcBclkColor_center_left3.ToString() == "#FF326CF3"
          || WrdcBclkColor_center_right3.ToString() == "#FFFF0000")
        {
            if (WrdcBclkColor_center_left3.ToString() == "#FF326CF3")
            {
                Wrdc_center_left3 += value;
                e[2] = value;
                book = 1;
                num3 = 0;
            }
            if (WrdcBclkColor_center_right3.ToString() == "#FFFF0000")
            {
                wrdc_center_right3 += value;
                ac[2] = value;
                ele = 1;
                num5 = 0;
            }
        }
        if (WrdcBclkColor_center_left4.ToString() == "#FF326CF3"
          || WrdcBclkColor_center_right4.ToString() == "#FFFF0000")
        {
            if (WrdcBclkColor_center_left4.ToString() == "#FF326CF3")
            {
                Wrdc_center_left4 += value;
                e[3] = value;
                book = 1;
                num3 = 0;
            }
            if (WrdcBclkColor_center_right4.ToString() == "#FFFF0000")
            {
                wrdc_center_right4 += value;
                ac[3] = value;
                ele = 1;
                num5 = 0;
            }
        }

        if (WrdcBclkColor_center_left5.ToString() == "#FF326CF3"
           || WrdcBclkColor_center_right5.ToString() == "#FFFF0000")
        {
            if (WrdcBclkColor_center_left5.ToString() == "#FF326CF3")
            {
                Wrdc_center_left5 += value;
                e[4] = value;
                book = 1;
                num3 = 0;
            }
            if (WrdcBclkColor_center_right5.ToString() == "#FFFF0000")
            {
                wrdc_center_right5 += value;
                ac[4] = value;
                ele = 1;
                num5 = 0;
            }
        }
        if (WrdcBclkColor_center_left6.ToString() == "#FF326CF3"
            || WrdcBclkColor_center_right6.ToString() == "#FFFF0000")
        {
            if (WrdcBclkColor_center_left6.ToString() == "#FF326CF3")
            {
                Wrdc_center_left6 += value;
                e[5] = value;
                book = 1;
                num3 = 0;
            }
            if (WrdcBclkColor_center_right6.ToString() == "#FFFF0000")
            {
                wrdc_center_right6 += value;
                ac[5] = value;
                ele = 1;
                num5 = 0;
            }
        }

        if (WrdcBclkColor_center_left7.ToString() == "#FF326CF3"
           || WrdcBclkColor_center_right7.ToString() == "#FFFF0000")
        {
            if (WrdcBclkColor_center_left7.ToString() == "#FF326CF3")
            {
                Wrdc_center_left7 += value;
                e[6] = value;
                book = 1;
                num3 = 0;
            }
            if (WrdcBclkColor_center_right7.ToString() == "#FFFF0000")
            {
                wrdc_center_right7 += value;
                ac[6] = value;
                ele = 1;
                num5 = 0;
            }
        }
        if (WrdcBclkColor_center_left8.ToString() == "#FF326CF3" || WrdcBclkColor_center_right8.ToString() == "#FFFF0000")
        {
            if (WrdcBclkColor_center_left8.ToString() == "#FF326CF3")
            {
                Wrdc_center_left8 += value;
                e[7] = value;
                book = 1;
                num3 = 0;
            }
            if (WrdcBclkColor_center_right8.ToString() == "#FFFF0000")
            {
                wrdc_center_right8 += value;
                ac[7] = value;
                ele = 1;
                num5 = 0;
            }
        }

        if (WrdcBclkColor_center_left9.ToString() == "#FF326CF3"
           || WrdcBclkColor_center_right9.ToString() == "#FFFF0000")
        {
            if (WrdcBclkColor_center_left9.ToString() == "#FF326CF3")
            {
                Wrdc_center_left9 += value;
                e[8] = value;
                book = 1;
                num3 = 0;
            }
            if (WrdcBclkColor_center_right9.ToString() == "#FFFF0000")
            {
                wrdc_center_right9 += value;
                ac[8] = value;
                ele = 1;
                num5 = 0;
            }
        }
        if (WrdcBclkColor_center_left10.ToString() == "#FF326CF3"
           || WrdcBclkColor_center_right10.ToString() == "#FFFF0000")
        {
            if (WrdcBclkColor_center_left10.ToString() == "#FF326CF3")
            {
                Wrdc_center_left10 += value;
                e[9] = value;
                book = 1;
                num3 = 0;
            }
            if (WrdcBclkColor_center_right10.ToString() == "#FFFF0000")
            {
                wrdc_center_right10 += value;
                ac[9] = value;
                ele = 1;
                num5 = 0;
            }
        }

        if (WrdcBclkColor_center_left11.ToString() == "#FF326CF3"
          || WrdcBclkColor_center_right11.ToString() == "#FFFF0000")
        {
            if (WrdcBclkColor_center_left11.ToString() == "#FF326CF3")
            {
                Wrdc_center_left11 += value;
                e[10] = value;
                book = 1;
                num3 = 0;
            }
            if (WrdcBclkColor_center_right11.ToString() == "#FFFF0000")
            {
                wrdc_center_right11 += value;
                ac[10] = value;
                ele = 1;
                num5 = 0;
            }
        }
        if (WrdcBclkColor_center_left12.ToString() == "#FF326CF3"
           || WrdcBclkColor_center_right12.ToString() == "#FFFF0000")
        {
            if (WrdcBclkColor_center_left12.ToString() == "#FF326CF3")
            {
                Wrdc_center_left12 += value;
                e[11] = value;
                book = 1;
                num3 = 0;
            }
            if (WrdcBclkColor_center_right12.ToString() == "#FFFF0000")
            {
                wrdc_center_right12 += value;
                ac[11] = value;
                ele = 1;
                num5 = 0;
            }
        }

        if (WrdcBclkColor_center_left13.ToString() == "#FF326CF3" || WrdcBclkColor_center_right13.ToString() == "#FFFF0000")
        {
            if (WrdcBclkColor_center_left13.ToString() == "#FF326CF3")
            {
                Wrdc_center_left13 += value;
                e[12] = value;
                book = 1;
                num3 = 0;
            }
            if (WrdcBclkColor_center_right13.ToString() == "#FFFF0000")
            {
                wrdc_center_right13 += value;
                ac[12] = value;
                ele = 1;
                num5 = 0;
            }
        }
        if (WrdcBclkColor_center_left14.ToString() == "#FF326CF3"
            || WrdcBclkColor_center_right14.ToString() == "#FFFF0000")
        {
            if (WrdcBclkColor_center_left14.ToString() == "#FF326CF3")
            {
                Wrdc_center_left14 += value;
                e[13] = value;
                book = 1;
                num3 = 0;
            }
            if (WrdcBclkColor_center_right14.ToString() == "#FFFF0000")
            {
                wrdc_center_right14 += value;
                ac[13] = value;
                ele = 1;
                num5 = 0;
            }
        }

        if (WrdcBclkColor_center_left15.ToString() == "#FF326CF3"
            || WrdcBclkColor_center_right15.ToString() == "#FFFF0000")
        {
            if (WrdcBclkColor_center_left15.ToString() == "#FF326CF3")
            {
                Wrdc_center_left15 += value;
                e[14] = value;
                book = 1;
                num3 = 0;
            }
            if (WrdcBclkColor_center_right15.ToString() == "#FFFF0000")
            {
                wrdc_center_right15 += value;
                ac[14] = value;
                ele = 1;
                num5 = 0;
            }
        }
        // Band 16 of the center row fills slot 15 of e and ac.
        if (WrdcBclkColor_center_left16.ToString() == "#FF326CF3"
            || WrdcBclkColor_center_right16.ToString() == "#FFFF0000")
        {
            if (WrdcBclkColor_center_left16.ToString() == "#FF326CF3")
            {
                Wrdc_center_left16 += value;
                e[15] = value;
                book = 1;
                num3 = 0;
            }
            if (WrdcBclkColor_center_right16.ToString() == "#FFFF0000")
            {
                wrdc_center_right16 += value;
                ac[15] = value;
                ele = 1;
                num5 = 0;
            }
        }

        //左右耳中间小

        if (WrdcBclkColor_small_left1.ToString() == "#FF326CF3"
      || WrdcBclkColor_small_right1.ToString() == "#FFFF0000")
        {
            // Small bands complete the pattern, with left steps in i and right steps in at. For
            // example, small band 4 selected on the left only with value 2 gives i[3] = 2, leaves
            // at unchanged, and sets book to 1 and num3 to 0.
            if (WrdcBclkColor_small_left1.ToString() == "#FF326CF3")
            {
                Wrdc_small_left1 += value;
                i[0] = value;
                book = 1;
                num3 = 0;
            }
            if (WrdcBclkColor_small_right1.ToString() == "#FFFF0000")
            {
                // at slot 0 holds the right small step for band 1.
                Wrdc_small_right1 += value;
                at[0] = value;
                ele = 1;
                num5 = 0;
            }
        }
        if (WrdcBclkColor_small_left2.ToString() == "#FF326CF3"
            || WrdcBclkColor_small_right2.ToString() == "#FFFF0000")
        {
            if (WrdcBclkColor_small_left2.ToString() == "#FF326CF3")
            {
                Wrdc_small_left2 += value;
                i[1] = value;
                book = 1;
                num3 = 0;
            }
            if (WrdcBclkColor_small_right2.ToString() == "#FFFF0000")
            {
                Wrdc_small_right2 += value;
                at[1] = value;
                ele = 1;
                num5 = 0;
            }
        }

        if (WrdcBclkColor_small_left3.ToString() == "#FF326CF3"
          || WrdcBclkColor_small_right3.ToString() == "#FFFF0000")
        {
            if (WrdcBclkColor_small_left3.ToString() == "#FF326CF3")
            {
                Wrdc_small_left3 += value;
                i[2] = value;
                book = 1;
                num3 = 0;
            }
            if (WrdcBclkColor_small_right3.ToString() == "#FFFF0000")
            {
                Wrdc_small_right3 += value;
                at[2] = value;
                ele = 1;
                num5 = 0;
            }
        }
        if (WrdcBclkColor_small_left4.ToString() == "#FF326CF3"
          || WrdcBclkColor_small_right4.ToString() == "#FFFF0000")
        {
            if (WrdcBclkColor_small_left4.ToString() == "#FF326CF3")
            {
                Wrdc_small_left4 += value;
                i[3] = value;
                book = 1;
                num3 = 0;
            }
            if (WrdcBclkColor_small_right4.ToString() == "#FFFF0000")
            {
                Wrdc_small_right4 += value;
                at[3] = value;
                ele = 1;
                num5 = 0;
            }
        }

        if (WrdcBclkColor_small_left5.ToString() == "#FF326CF3"
           || WrdcBclkColor_small_right5.ToString() == "#FFFF0000")
        {
            if (WrdcBclkColor_small_left5.ToString() == "#FF326CF3")
            {
                Wrdc_small_left5 += value;
                i[4] = value;
                book = 1;
                num3 = 0;
            }
            if (WrdcBclkColor_small_right5.ToString() == "#FFFF0000")
            {
                Wrdc_small_right5 += value;
                at[4] = value;
                ele = 1;
                num5 = 0;
            }
        }
        if (WrdcBclkColor_small_left6.ToString() == "#FF326CF3"
            || WrdcBclkColor_small_right6.ToString() == "#FFFF0000")
        {
            if (WrdcBclkColor_small_left6.ToString() == "#FF326CF3")
            {
                Wrdc_small_left6 += value;
                i[5] = value;
                book = 1;
                num3 = 0;
            }
            if (WrdcBclkColor_small_right6.ToString() == "#FFFF0000")
            {
                Wrdc_small_right6 += value;
                at[5] = value;
                ele = 1;
                num5 = 0;
            }
        }

        if (WrdcBclkColor_small_left7.ToString() == "#FF326CF3"
           || WrdcBclkColor_small_right7.ToString() == "#FFFF0000")
        {
            if (WrdcBclkColor_small_left7.ToString() == "#FF326CF3")
            {
                Wrdc_small_left7 += value;
                i[6] = value;
                book = 1;
                num3 = 0;
            }
            if (WrdcBclkColor_small_right7.ToString() == "#FFFF0000")
            {
                Wrdc_small_right7 += value;
                at[6] = value;
                ele = 1;
                num5 = 0;
            }
        }
        if (WrdcBclkColor_small_left8.ToString() == "#FF326CF3" || WrdcBclkColor_small_right8.ToString() == "#FFFF0000")
        {
            if (WrdcBclkColor_small_left8.ToString() == "#FF326CF3")
            {
                Wrdc_small_left8 += value;
                i[7] = value;
                book = 1;
                num3 = 0;
            }
            if (WrdcBclkColor_small_right8.ToString() == "#FFFF0000")
            {
                Wrdc_small_right8 += value;
                at[7] = value;
                ele = 1;
                num5 = 0;
            }
        }

        if (WrdcBclkColor_small_left9.ToString() == "#FF326CF3"
           || WrdcBclkColor_small_right9.ToString() == "#FFFF0000")
        {
            if (WrdcBclkColor_small_left9.ToString() == "#FF326CF3")
            {
                Wrdc_small_left9 += value;
                i[8] = value;
                book = 1;
                num3 = 0;
            }
            if (WrdcBclkColor_small_right9.ToString() == "#FFFF0000")
            {
                Wrdc_small_right9 += value;
                at[8] = value;
                ele = 1;
                num5 = 0;
            }
        }
        if (WrdcBclkColor_small_left10.ToString() == "#FF326CF3"
           || WrdcBclkColor_small_right10.ToString() == "#FFFF0000")
        {
            if (WrdcBclkColor_small_left10.ToString() == "#FF326CF3")
            {
                Wrdc_small_left10 += value;
                i[9] = value;
                book = 1;
                num3 = 0;
            }
            if (WrdcBclkColor_small_right10.ToString() == "#FFFF0000")
            {
                Wrdc_small_right10 += value;
                at[9] = value;
                ele = 1;
                num5 = 0;
            }
        }

        if (WrdcBclkColor_small_left11.ToString() == "#FF326CF3"
          || WrdcBclkColor_small_right11.ToString() == "#FFFF0000")
        {
            if (WrdcBclkColor_small_left11.ToString() == "#FF326CF3")
            {
                Wrdc_small_left11 += value;
                i[10] = value;
                book = 1;
                num3 = 0;
            }
            if (WrdcBclkColor_small_right11.ToString() == "#FFFF0000")
            {
                Wrdc_small_right11 += value;
                at[10] = value;
                ele = 1;
                num5 = 0;
            }
        }
        if (WrdcBclkColor_small_left12.ToString() == "#FF326CF3"
           || WrdcBclkColor_small_right12.ToString() == "#FFFF0000")
        {
            if (WrdcBclkColor_small_left12.ToString() == "#FF326CF3")
            {
                Wrdc_small_left12 += value;
                i[11] = value;
                book = 1;
                num3 = 0;
            }
            if (WrdcBclkColor_small_right12.ToString() == "#FFFF0000")
            {
                Wrdc_small_right12 += value;
                at[11] = value;
                ele = 1;
                num5 = 0;
            }
        }

        if (WrdcBclkColor_small_left13.ToString() == "#FF326CF3" || WrdcBclkColor_small_right13.ToString() == "#FFFF0000")
        {
            if (WrdcBclkColor_small_left13.ToString() == "#FF326CF3")
            {
                Wrdc_small_left13 += value;
                i[12] = value;
                book = 1;
                num3 = 0;
            }
            if (WrdcBclkColor_small_right13.ToString() == "#FFFF0000")
            {
                Wrdc_small_right13 += value;
                at[12] = value;
                ele = 1;
                num5 = 0;
            }
        }
        if (WrdcBclkColor_small_left14.ToString() == "#FF326CF3"
            || WrdcBclkColor_small_right14.ToString() == "#FFFF0000")
        {
            if (WrdcBclkColor_small_left14.ToString() == "#FF326CF3")
            {
                Wrdc_small_left14 += value;
                i[13] = value;
                book = 1;
                num3 = 0;
            }
            if (WrdcBclkColor_small_right14.ToString() == "#FFFF0000")
            {
                Wrdc_small_right14 += value;
                at[13] = value;
                ele = 1;
                num5 = 0;
            }
        }

        if (WrdcBclkColor_small_left15.ToString() == "#FF326CF3"
            || WrdcBclkColor_small_right15.ToString() == "#FFFF0000")
        {
            if (WrdcBclkColor_small_left15.ToString() == "#FF326CF3")
            {
                Wrdc_small_left15 += value;
                i[14] = value;
                book = 1;
                num3 = 0;
            }
            if (WrdcBclkColor_small_right15.ToString() == "#FFFF0000")
            {
                Wrdc_small_right15 += value;
                at[14] = value;
                ele = 1;
                num5 = 0;
            }
        }
        // Band 16 of the small row fills slot 15 of i and at.
        if (WrdcBclkColor_small_left16.ToString() == "#FF326CF3"
            || WrdcBclkColor_small_right16.ToString() == "#FFFF0000")
        {
            if (WrdcBclkColor_small_left16.ToString() == "#FF326CF3")
            {
                Wrdc_small_left16 += value;
                i[15] = value;
                book = 1;
                num3 = 0;
            }
            if (WrdcBclkColor_small_right16.ToString() == "#FFFF0000")
            {
                Wrdc_small_right16 += value;
                at[15] = value;
                ele = 1;
                num5 = 0;
            }
        }
        // Left conflict: a left limit step and a left gain change happened in the same call. For
        // example, selecting all left limit cells plus left center band 5 sets num2 and num3 to 0,
        // so the tip appears and the left limit step is dropped, while Wrdc_center_left5, already
        // stepped, is still passed to GetYMaxVauleByPo.
        if (num2 == 0 && num3 == 0)
        {
            // The same resource lookup as the limit tips, this time for the separate-adjustment
            // message.
            ResourceDictionary resource = Application.Current.Resources.MergedDictionaries[2];
            string tip = resource[@"Please adjust MPO data separately"].ToString();
            HandyControl.Controls.Growl.Info(tip);
            s.Clear();
            if (num4 == 0 && num5 == 0)
            {
                bc.Clear();
            }
            GetYMaxVauleByPo(1, 0, value, book, ele, d, z, e, ac, i, at, s, bc);
        }
        else if (num4 == 0 && num5 == 0)
        {
            // Reached only when the left ear has no conflict. A right conflict also shows the tip
            // and drops the right limit step before the redraw.
            ResourceDictionary resource = Application.Current.Resources.MergedDictionaries[2];
            string tip = resource[@"Please adjust MPO data separately"].ToString();
            HandyControl.Controls.Growl.Info(tip);
            bc.Clear();
            GetYMaxVauleByPo(1, 0, value, book, ele, d, z, e, ac, i, at, s, bc);
        }
        else
        {
            // Passes everything to GetYMaxVauleByPo: the leading 1 and 0, the raw step, the left
            // and right change flags, the big, center and small delta arrays paired left then
            // right, and the two limit lists, which are empty for an ear whose limit row was not
            // stepped. It is called even when nothing was selected, with both flags 0, all arrays
            // zero and both lists empty.
            GetYMaxVauleByPo(1, 0, value, book, ele, d, z, e, ac, i, at, s, bc);
        }
    }
}
