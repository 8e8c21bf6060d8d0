/*
 * Handles the fitting screen's commands: select-all toggles for each ear's band grid, the DRC/CR
 * panel switch, gain steps on the selected cells, writing one ear's settings back through
 * IAlgorithmServices, listening-scene changes and EQ slider changes. Selection lives only in
 * per-cell colour properties. Red marks a selected right-ear cell, Blue a selected left-ear cell,
 * and DarkGray an unselected one. The scene handlers set model, and the apply commands later send
 * it as the request mode, so the chosen scene decides which settings are recomputed. Scene loading
 * runs on a worker task while the screen is disabled, then returns to the dispatcher to enable it
 * again.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using NorriRen.Desk.Core.Common;
using HandyControl.Controls;
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using NorriRen.Net.Model.ViewModels.DTO;
using NorriRen.Net.Model.Data;
using NorriRen.Region.IServices;

namespace NorriRen.Desk.Core.ViewModels.Fitting
{
    public partial class FineTurningA16ViewModel : ObservableObject
    {
        #region Port Channel bypass 右耳
        //右耳
        [RelayCommand]
        public void rightAllcleck()
        {
            // Works as select-all for the right ear. If every tested cell in the big, center and
            // small rows is Red, all cells are cleared to DarkGray; if even one is not Red, all
            // become Red. A partly selected ear therefore becomes fully selected on the first
            // click and cleared on the second. The test reads cells 1 to 16 of each row, while
            // both branches write cells 1 to 17, so the colour of cell 17 never affects which
            // branch runs.
            if (WrdcBclkColor_big_right1 == Red && WrdcBclkColor_big_right2 == Red && WrdcBclkColor_big_right3 == Red && WrdcBclkColor_big_right4 == Red && WrdcBclkColor_big_right5 == Red && WrdcBclkColor_big_right6 == Red && WrdcBclkColor_big_right7 == Red && WrdcBclkColor_big_right8 == Red && WrdcBclkColor_big_right9 == Red && WrdcBclkColor_big_right10 == Red && WrdcBclkColor_big_right11 == Red && WrdcBclkColor_big_right12 == Red && WrdcBclkColor_big_right13 == Red &&
                WrdcBclkColor_big_right14 == Red && WrdcBclkColor_big_right15 == Red && WrdcBclkColor_big_right16 == Red &&
                WrdcBclkColor_center_right1 == Red && WrdcBclkColor_center_right2 == Red && WrdcBclkColor_center_right3 == Red && WrdcBclkColor_center_right4 == Red && WrdcBclkColor_center_right5 == Red && WrdcBclkColor_center_right6 == Red && WrdcBclkColor_center_right7 == Red && WrdcBclkColor_center_right8 == Red && WrdcBclkColor_center_right9 == Red && WrdcBclkColor_center_right10 == Red && WrdcBclkColor_center_right11 == Red && WrdcBclkColor_center_right12 == Red && WrdcBclkColor_center_right13 == Red && WrdcBclkColor_center_right14 == Red && WrdcBclkColor_center_right15 == Red && WrdcBclkColor_center_right16 == Red &&
                WrdcBclkColor_small_right1 == Red && WrdcBclkColor_small_right2 == Red && WrdcBclkColor_small_right3 == Red && WrdcBclkColor_small_right4 == Red && WrdcBclkColor_small_right5 == Red && WrdcBclkColor_small_right6 == Red && WrdcBclkColor_small_right7 == Red && WrdcBclkColor_small_right8 == Red && WrdcBclkColor_small_right9 == Red && WrdcBclkColor_small_right10 == Red && WrdcBclkColor_small_right11 == Red && WrdcBclkColor_small_right12 == Red && WrdcBclkColor_small_right13 == Red && WrdcBclkColor_small_right14 == Red && WrdcBclkColor_small_right15 == Red && WrdcBclkColor_small_right16 == Red)
            {
                // Clearing branch: all 51 right-ear cells, 17 in each of the three rows, go to
                // DarkGray, which leaves the right ear with no selection for AddVaule or
                // SubtractVaule to act on.
                WrdcBclkColor_big_right1 = DarkGray;
                WrdcBclkColor_big_right2 = DarkGray;
                WrdcBclkColor_big_right3 = DarkGray;
                WrdcBclkColor_big_right4 = DarkGray;
                WrdcBclkColor_big_right5 = DarkGray;
                WrdcBclkColor_big_right6 = DarkGray;
                WrdcBclkColor_big_right7 = DarkGray;
                WrdcBclkColor_big_right8 = DarkGray;
                WrdcBclkColor_big_right9 = DarkGray;
                WrdcBclkColor_big_right10 = DarkGray;
                WrdcBclkColor_big_right11 = DarkGray;
                WrdcBclkColor_big_right12 = DarkGray;
                WrdcBclkColor_big_right13 = DarkGray;
                WrdcBclkColor_big_right14 = DarkGray;
                WrdcBclkColor_big_right15 = DarkGray;
                WrdcBclkColor_big_right16 = DarkGray;
                WrdcBclkColor_big_right17 = DarkGray;

                WrdcBclkColor_center_right1 = DarkGray;
                WrdcBclkColor_center_right2 = DarkGray;
                WrdcBclkColor_center_right3 = DarkGray;
                WrdcBclkColor_center_right4 = DarkGray;
                WrdcBclkColor_center_right5 = DarkGray;
                WrdcBclkColor_center_right6 = DarkGray;
                WrdcBclkColor_center_right7 = DarkGray;
                WrdcBclkColor_center_right8 = DarkGray;
                WrdcBclkColor_center_right9 = DarkGray;
                WrdcBclkColor_center_right10 = DarkGray;
                WrdcBclkColor_center_right11 = DarkGray;
                WrdcBclkColor_center_right12 = DarkGray;
                WrdcBclkColor_center_right13 = DarkGray;
                WrdcBclkColor_center_right14 = DarkGray;
                WrdcBclkColor_center_right15 = DarkGray;
                WrdcBclkColor_center_right16 = DarkGray;
                WrdcBclkColor_center_right17 = DarkGray;

                WrdcBclkColor_small_right1 = DarkGray;
                WrdcBclkColor_small_right2 = DarkGray;
                WrdcBclkColor_small_right3 = DarkGray;
                WrdcBclkColor_small_right4 = DarkGray;
                WrdcBclkColor_small_right5 = DarkGray;
                WrdcBclkColor_small_right6 = DarkGray;
                WrdcBclkColor_small_right7 = DarkGray;
                WrdcBclkColor_small_right8 = DarkGray;
                WrdcBclkColor_small_right9 = DarkGray;
                WrdcBclkColor_small_right10 = DarkGray;
                WrdcBclkColor_small_right11 = DarkGray;
                WrdcBclkColor_small_right12 = DarkGray;
                WrdcBclkColor_small_right13 = DarkGray;
                WrdcBclkColor_small_right14 = DarkGray;
                WrdcBclkColor_small_right15 = DarkGray;
                WrdcBclkColor_small_right16 = DarkGray;
                WrdcBclkColor_small_right17 = DarkGray;
                
                
            }
            else
            {
                // Selecting branch: all 51 right-ear cells become Red, including cells that were
                // already Red, so the result is the same whatever mix of colours came before.
                WrdcBclkColor_big_right1 = Red;
                WrdcBclkColor_big_right2 = Red;
                WrdcBclkColor_big_right3 = Red;
                WrdcBclkColor_big_right4 = Red;
                WrdcBclkColor_big_right5 = Red;
                WrdcBclkColor_big_right6 = Red;
                WrdcBclkColor_big_right7 = Red;
                WrdcBclkColor_big_right8 = Red;
                WrdcBclkColor_big_right9 = Red;
                WrdcBclkColor_big_right10 = Red;
                WrdcBclkColor_big_right11 = Red;
                WrdcBclkColor_big_right12 = Red;
                WrdcBclkColor_big_right13 = Red;
                WrdcBclkColor_big_right14 = Red;
                WrdcBclkColor_big_right15 = Red;
                WrdcBclkColor_big_right16 = Red;
                WrdcBclkColor_big_right17 = Red;

                WrdcBclkColor_center_right1 = Red;
                WrdcBclkColor_center_right2 = Red;
                WrdcBclkColor_center_right3 = Red;
                WrdcBclkColor_center_right4 = Red;
                WrdcBclkColor_center_right5 = Red;
                WrdcBclkColor_center_right6 = Red;
                WrdcBclkColor_center_right7 = Red;
                WrdcBclkColor_center_right8 = Red;
                WrdcBclkColor_center_right9 = Red;
                WrdcBclkColor_center_right10 = Red;
                WrdcBclkColor_center_right11 = Red;
                WrdcBclkColor_center_right12 = Red;
                WrdcBclkColor_center_right13 = Red;
                WrdcBclkColor_center_right14 = Red;
                WrdcBclkColor_center_right15 = Red;
                WrdcBclkColor_center_right16 = Red;
                WrdcBclkColor_center_right17 = Red;

                WrdcBclkColor_small_right1 = Red;
                WrdcBclkColor_small_right2 = Red;
                WrdcBclkColor_small_right3 = Red;
                WrdcBclkColor_small_right4 = Red;
                WrdcBclkColor_small_right5 = Red;
                WrdcBclkColor_small_right6 = Red;
                WrdcBclkColor_small_right7 = Red;
                WrdcBclkColor_small_right8 = Red;
                WrdcBclkColor_small_right9 = Red;
                WrdcBclkColor_small_right10 = Red;
                WrdcBclkColor_small_right11 = Red;
                WrdcBclkColor_small_right12 = Red;
                WrdcBclkColor_small_right13 = Red;
                WrdcBclkColor_small_right14 = Red;
                WrdcBclkColor_small_right15 = Red;
                WrdcBclkColor_small_right16 = Red;
                WrdcBclkColor_small_right17 = Red;
            }

        }
        #endregion
        #region Port Channel bypass 左耳
        //左耳
        [RelayCommand]
        public void leftAllcleck()
        {
            // Mirror of the right-ear toggle, using Blue as the selected colour. The test again
            // covers cells 1 to 16 of each row while both branches write 1 to 17. The right ear's
            // cells are never read or written here, so each ear keeps its own selection.
            if (WrdcBclkColor_big_left1 == Blue && WrdcBclkColor_big_left2 == Blue && WrdcBclkColor_big_left3 == Blue && WrdcBclkColor_big_left4 == Blue && WrdcBclkColor_big_left5 == Blue && WrdcBclkColor_big_left6 == Blue && WrdcBclkColor_big_left7 == Blue && WrdcBclkColor_big_left8 == Blue && WrdcBclkColor_big_left9 == Blue && WrdcBclkColor_big_left10 == Blue && WrdcBclkColor_big_left11 == Blue && WrdcBclkColor_big_left12 == Blue && WrdcBclkColor_big_left13 == Blue && WrdcBclkColor_big_left14 == Blue && WrdcBclkColor_big_left15 == Blue && WrdcBclkColor_big_left16 == Blue &&
                WrdcBclkColor_center_left1 == Blue && WrdcBclkColor_center_left2 == Blue && WrdcBclkColor_center_left3 == Blue && WrdcBclkColor_center_left4 == Blue && WrdcBclkColor_center_left5 == Blue && WrdcBclkColor_center_left6 == Blue && WrdcBclkColor_center_left7 == Blue && WrdcBclkColor_center_left8 == Blue && WrdcBclkColor_center_left9 == Blue && WrdcBclkColor_center_left10 == Blue && WrdcBclkColor_center_left11 == Blue && WrdcBclkColor_center_left12 == Blue && WrdcBclkColor_center_left13 == Blue && WrdcBclkColor_center_left14 == Blue && WrdcBclkColor_center_left15 == Blue && WrdcBclkColor_center_left16 == Blue &&
                WrdcBclkColor_small_left1 == Blue && WrdcBclkColor_small_left2 == Blue && WrdcBclkColor_small_left3 == Blue && WrdcBclkColor_small_left4 == Blue && WrdcBclkColor_small_left5 == Blue && WrdcBclkColor_small_left6 == Blue && WrdcBclkColor_small_left7 == Blue && WrdcBclkColor_small_left8 == Blue && WrdcBclkColor_small_left9 == Blue && WrdcBclkColor_small_left10 == Blue && WrdcBclkColor_small_left11 == Blue && WrdcBclkColor_small_left12 == Blue && WrdcBclkColor_small_left13 == Blue && WrdcBclkColor_small_left14 == Blue && WrdcBclkColor_small_left15 == Blue && WrdcBclkColor_small_left16 == Blue)
            {
                // Every tested left cell was Blue, so all 51 left cells are cleared to DarkGray.
                WrdcBclkColor_big_left1 = DarkGray;
                WrdcBclkColor_big_left2 = DarkGray;
                WrdcBclkColor_big_left3 = DarkGray;
                WrdcBclkColor_big_left4 = DarkGray;
                WrdcBclkColor_big_left5 = DarkGray;
                WrdcBclkColor_big_left6 = DarkGray;
                WrdcBclkColor_big_left7 = DarkGray;
                WrdcBclkColor_big_left8 = DarkGray;
                WrdcBclkColor_big_left9 = DarkGray;
                WrdcBclkColor_big_left10 = DarkGray;
                WrdcBclkColor_big_left11 = DarkGray;
                WrdcBclkColor_big_left12 = DarkGray;
                WrdcBclkColor_big_left13 = DarkGray;
                WrdcBclkColor_big_left14 = DarkGray;
                WrdcBclkColor_big_left15 = DarkGray;
                WrdcBclkColor_big_left16 = DarkGray;
                WrdcBclkColor_big_left17 = DarkGray;

                WrdcBclkColor_center_left1 = DarkGray;
                WrdcBclkColor_center_left2 = DarkGray;
                WrdcBclkColor_center_left3 = DarkGray;
                WrdcBclkColor_center_left4 = DarkGray;
                WrdcBclkColor_center_left5 = DarkGray;
                WrdcBclkColor_center_left6 = DarkGray;
                WrdcBclkColor_center_left7 = DarkGray;
                WrdcBclkColor_center_left8 = DarkGray;
                WrdcBclkColor_center_left9 = DarkGray;
                WrdcBclkColor_center_left10 = DarkGray;
                WrdcBclkColor_center_left11 = DarkGray;
                WrdcBclkColor_center_left12 = DarkGray;
                WrdcBclkColor_center_left13 = DarkGray;
                WrdcBclkColor_center_left14 = DarkGray;
                WrdcBclkColor_center_left15 = DarkGray;
                WrdcBclkColor_center_left16 = DarkGray;
                WrdcBclkColor_center_left17 = DarkGray;

                WrdcBclkColor_small_left1 = DarkGray;
                WrdcBclkColor_small_left2 = DarkGray;
                WrdcBclkColor_small_left3 = DarkGray;
                WrdcBclkColor_small_left4 = DarkGray;
                WrdcBclkColor_small_left5 = DarkGray;
                WrdcBclkColor_small_left6 = DarkGray;
                WrdcBclkColor_small_left7 = DarkGray;
                WrdcBclkColor_small_left8 = DarkGray;
                WrdcBclkColor_small_left9 = DarkGray;
                WrdcBclkColor_small_left10 = DarkGray;
                WrdcBclkColor_small_left11 = DarkGray;
                WrdcBclkColor_small_left12 = DarkGray;
                WrdcBclkColor_small_left13 = DarkGray;
                WrdcBclkColor_small_left14 = DarkGray;
                WrdcBclkColor_small_left15 = DarkGray;
                WrdcBclkColor_small_left16 = DarkGray;
                WrdcBclkColor_small_left17 = DarkGray;
            }
            else
            {
                // At least one tested left cell was not Blue, so all 51 left cells become Blue.
                WrdcBclkColor_big_left1 = Blue;
                WrdcBclkColor_big_left2 = Blue;
                WrdcBclkColor_big_left3 = Blue;
                WrdcBclkColor_big_left4 = Blue;
                WrdcBclkColor_big_left5 = Blue;
                WrdcBclkColor_big_left6 = Blue;
                WrdcBclkColor_big_left7 = Blue;
                WrdcBclkColor_big_left8 = Blue;
                WrdcBclkColor_big_left9 = Blue;
                WrdcBclkColor_big_left10 = Blue;
                WrdcBclkColor_big_left11 = Blue;
                WrdcBclkColor_big_left12 = Blue;
                WrdcBclkColor_big_left13 = Blue;
                WrdcBclkColor_big_left14 = Blue;
                WrdcBclkColor_big_left15 = Blue;
                WrdcBclkColor_big_left16 = Blue;
                WrdcBclkColor_big_left17 = Blue;

                WrdcBclkColor_center_left1 = Blue;
                WrdcBclkColor_center_left2 = Blue;
                WrdcBclkColor_center_left3 = Blue;
                WrdcBclkColor_center_left4 = Blue;
                WrdcBclkColor_center_left5 = Blue;
                WrdcBclkColor_center_left6 = Blue;
                WrdcBclkColor_center_left7 = Blue;
                WrdcBclkColor_center_left8 = Blue;
                WrdcBclkColor_center_left9 = Blue;
                WrdcBclkColor_center_left10 = Blue;
                WrdcBclkColor_center_left11 = Blue;
                WrdcBclkColor_center_left12 = Blue;
                WrdcBclkColor_center_left13 = Blue;
                WrdcBclkColor_center_left14 = Blue;
                WrdcBclkColor_center_left15 = Blue;
                WrdcBclkColor_center_left16 = Blue;
                WrdcBclkColor_center_left17 = Blue;

                WrdcBclkColor_small_left1 = Blue;
                WrdcBclkColor_small_left2 = Blue;
                WrdcBclkColor_small_left3 = Blue;
                WrdcBclkColor_small_left4 = Blue;
                WrdcBclkColor_small_left5 = Blue;
                WrdcBclkColor_small_left6 = Blue;
                WrdcBclkColor_small_left7 = Blue;
                WrdcBclkColor_small_left8 = Blue;
                WrdcBclkColor_small_left9 = Blue;
                WrdcBclkColor_small_left10 = Blue;
                WrdcBclkColor_small_left11 = Blue;
                WrdcBclkColor_small_left12 = Blue;
                WrdcBclkColor_small_left13 = Blue;
                WrdcBclkColor_small_left14 = Blue;
                WrdcBclkColor_small_left15 = Blue;
                WrdcBclkColor_small_left16 = Blue;
                WrdcBclkColor_small_left17 = Blue;
            }

        }
        #endregion


        //DRC 显示CR隐藏 显示隐藏DRC 和 CR
        [RelayCommand]
        public void CRVaule()
        {

            // IsCr records which panel is showing. Each call flips it and swaps the two
            // visibilities, so after any call exactly one of the CR and normal panels is visible.
            // Hidden, unlike Collapsed, keeps the hidden panel's layout space in WPF.
            if (IsCr == true)
            {
                // The CR panel was showing: hide it, show the normal panel and clear the flag so
                // the next call goes the other way.
                Cr_visibility = Visibility.Hidden;
                Norm_visibility = Visibility.Visible;
                IsCr = false;
            }
            else
            {
                // Reached for any IsCr value other than true, including the first call if the flag
                // has not been set yet. The CR panel is shown and the flag is set.
                Cr_visibility = Visibility.Visible;
                Norm_visibility = Visibility.Hidden;
                IsCr = true;
            }

        }


        /// <summary>
        /// Raises the selected cells by a step of 2 through swichvalue, but only when the selection
        /// forms a rectangle. Otherwise nothing changes and a localized notice is shown.
        /// </summary>
        [RelayCommand]//WRDC Biquads:Add
        public void AddVaule()
        {
            //判断wrdc的bi是否是矩阵
            if (!wrdcIsRettangolare())
            {
                // The notice text is looked up by its English key in the third merged resource
                // dictionary. This depends on that dictionary staying at index 2 of the
                // application's merged dictionaries and on it containing this key.
                ResourceDictionary dict = App.Current.Resources.MergedDictionaries[2];
                String value = dict["Write failed. The selected data needs to be rectangular"].ToString();
                Growl.Info(value);
            }
            else
            {
                // The same helper serves SubtractVaule with -2, so only the sign of the argument
                // sets the direction.
                swichvalue(2); //值加2
            }



        }
        /// <summary>
        /// Mirror of AddVaule with a step of -2. The rectangle check and the notice are the same,
        /// so a selection that is not a rectangle changes nothing here either.
        /// </summary>
        [RelayCommand]//WRDC Biquads:Subtract
        public void SubtractVaule()
        {
            //判断wrdc的bi是否是矩阵
            if (!wrdcIsRettangolare())
            {
                // Same lookup as in AddVaule. If the key or the dictionary order changes, both
                // commands must change together.
                ResourceDictionary dict = App.Current.Resources.MergedDictionaries[2];
                String value = dict["Write failed. The selected data needs to be rectangular"].ToString();
                Growl.Info(value);
            }
            else
            {
                swichvalue(-2); //值减2
            }


        }

        /// <summary>
        /// Sends the right ear's current cfg to IAlgorithmServices.Assistant_FittingA16 and stores
        /// the cfg it returns. Nothing happens, and no message is shown, unless an assistant model
        /// has been set and the right ear's A16 model exists. The service call runs synchronously
        /// on the UI thread.
        /// </summary>
        [RelayCommand]//Write to Setting
        public void ApplyRightClick()
        {
            if (fitting_assistantModel != null)
            {
                if (MianViewModel.VM.ASPinfoModel_right_A16 != null)
                {
                    // Each request gets a new Guid as requestId. mode comes from model, the number
                    // the scene handlers set (0, 1, 2 or 3), and chipType is always 2.
                    AssistantInfoDTOA16 assistantInfoDTO = new AssistantInfoDTOA16();
                    assistantInfoDTO.requestId = Guid.NewGuid();
                    assistantInfoDTO.assistantId = fitting_assistantModel.assistantId;
                    assistantInfoDTO.mode = model;
                    assistantInfoDTO.chipType = 2;
                    assistantInfoDTO.cfg = MianViewModel.VM.ASPinfoModel_right_A16.cfg.cfg;
                    Assistant_FittingModelA16 Aistan_ModelRight = IAlgorithmServices.Assistant_FittingA16(assistantInfoDTO);

                    // The returned cfg replaces the shared right-ear cfg before the curves are
                    // refreshed and setSaaistan_Fitting runs, so both of those calls come after
                    // the write-back.
                    MianViewModel.VM.ASPinfoModel_right_A16.cfg.cfg = Aistan_ModelRight.cfg;
                    // SelectLocation.ID picks the first argument: 0 when the ID is 1, and 1 for
                    // any other ID. The last two arguments, 0 and 1, are the right-ear pair; the
                    // left apply passes 1 and 0.
                    if (SelectLocation.ID == 1)
                    {
                        GetCurveDataByEar(0, 0, 1);
                    }
                    else
                    {
                        GetCurveDataByEar(1, 0, 1);
                    }
                    // Ear index 0 stands for the right ear, the same convention the slider
                    // handlers use with SetEqList.
                    setSaaistan_Fitting(Aistan_ModelRight, 0);
                }

            }

        }

        /// <summary>
        /// Left-ear counterpart of ApplyRightClick. It sends only the left cfg and needs the left
        /// A16 model to exist. Otherwise it builds the same request, with the same mode and
        /// chipType, and returns silently when a guard fails.
        /// </summary>
        [RelayCommand]//Write to Setting
        public void ApplyLeftClick()
        {
            if (fitting_assistantModel != null)
            {
                if (MianViewModel.VM.ASPinfoModel_left_A16 != null)
                {
                    AssistantInfoDTOA16 assistantInfoDTO = new AssistantInfoDTOA16();
                    assistantInfoDTO.requestId = Guid.NewGuid();
                    assistantInfoDTO.assistantId = fitting_assistantModel.assistantId;
                    assistantInfoDTO.mode = model;
                    assistantInfoDTO.chipType = 2;
                    // Reads the left ear's cfg only. The right ear's stored settings are not
                    // touched by this command.
                    assistantInfoDTO.cfg = MianViewModel.VM.ASPinfoModel_left_A16.cfg.cfg;
                    Assistant_FittingModelA16 Aistan_ModelLeft = IAlgorithmServices.Assistant_FittingA16(assistantInfoDTO);

                    // The stored left cfg is replaced before the curve refresh, in the same order
                    // as for the right ear.
                    MianViewModel.VM.ASPinfoModel_left_A16.cfg.cfg = Aistan_ModelLeft.cfg;
                    // The first argument follows SelectLocation.ID as in the right-ear apply. The
                    // trailing pair is reversed to 1 and 0 for the left ear.
                    if (SelectLocation.ID == 1)
                    {
                        GetCurveDataByEar(0, 1, 0);
                    }
                    else
                    {
                        GetCurveDataByEar(1, 1, 0);
                    }
                    // Ear index 1 stands for the left ear.
                    setSaaistan_Fitting(Aistan_ModelLeft, 1);
                }

            }

        }

        /// <summary>
        /// Creates the command on first read and caches it in its backing field, so the view always
        /// gets the same instance.
        /// </summary>
        public ICommand ConversationDoubleClickItemCommand => conversationDoubleClickItemCommand
                        ?? (conversationDoubleClickItemCommand = new DelegateCommand(ConversationDoubleClickItem));

        /// <summary>
        /// Selects the conversation scene. Its label turns red and the other three turn black, and
        /// model becomes 0 with code "0x00". The number and the code must stay in step: model is
        /// what the apply commands send, while the same code string is passed to GetModelCfg.
        /// </summary>
        void ConversationDoubleClickItem(object commandParameter)
        {
            txtblckConversation_color = "red";
            txtblckRestarurant_color = "black";
            txtblckOutdoor_color = "black";
            txtblckMusic_color = "black";
            model = 0;
            Modelselect = "0x00";


            // The spinner and IsEnabledAll are set on the UI thread before the worker starts, so
            // they have already changed when the load begins.
            LoadingCircleVisibility = Visibility.Visible;
            IsEnabledAll = false;
            // The four loads run in this order on a worker thread, so EQ initialisation, denoise
            // loading and the Y-maximum step all start only after GetModelCfg has returned for the
            // new scene.
            Task.Factory.StartNew(() =>
            {
                try
                {
                    GetModelCfg("0x00");
                    GetEqByinitialize(0);
                    denoise_coeff_load();
                    GetYMaxVaule(0, 0, 0, 1, 1);
                }
                finally
                {
                    // The spinner and enabled state are reset through _dispatcher because the task
                    // runs off the UI thread. This step runs after the loads end, whether they
                    // return or throw.
                    _dispatcher.InvokeAsync(() =>
                    {
                        LoadingCircleVisibility = Visibility.Hidden;
                        IsEnabledAll = true;
                    });
                }
            });
        }

        /// <summary>
        /// Cached the same way as the conversation command.
        /// </summary>
        public ICommand RestarurantDoubleClickItemCommand => restarurantDoubleClickItemCommand
                            ?? (restarurantDoubleClickItemCommand = new DelegateCommand(RestarurantDoubleClickItem));

        /// <summary>
        /// Restaurant scene: model 1 and code "0x01". It is otherwise identical to the conversation
        /// handler, including the disable, load and re-enable sequence.
        /// </summary>
        void RestarurantDoubleClickItem(object commandParameter)
        {
            txtblckConversation_color = "black";
            txtblckRestarurant_color = "red";
            txtblckOutdoor_color = "black";
            txtblckMusic_color = "black";
            model = 1;
            Modelselect = "0x01";

            LoadingCircleVisibility = Visibility.Visible;
            IsEnabledAll = false;
            Task.Factory.StartNew(() =>
            {
                try
                {
                    GetModelCfg("0x01");
                    GetEqByinitialize(1);
                    denoise_coeff_load();
                    GetYMaxVaule(0, 0, 0, 1, 1);
                }
                finally
                {
                    _dispatcher.InvokeAsync(() =>
                    {
                        LoadingCircleVisibility = Visibility.Hidden;
                        IsEnabledAll = true;
                    });
                }
            });
        }


        /// <summary>
        /// Cached the same way as the other scene commands.
        /// </summary>
        public ICommand MusicDoubleClickItemCommand => musicDoubleClickItemCommand
                        ?? (musicDoubleClickItemCommand = new DelegateCommand(MusicDoubleClickItem));

        /// <summary>
        /// Music uses model 3 and code "0x03", not 2. The numbers follow the scene codes, not the
        /// order in which the handlers appear.
        /// </summary>
        void MusicDoubleClickItem(object commandParameter)
        {
            txtblckConversation_color = "black";
            txtblckRestarurant_color = "black";
            txtblckOutdoor_color = "black";
            txtblckMusic_color = "red";
            model = 3;
            Modelselect = "0x03";

            // The screen is disabled before the load starts, as in the other scenes.
            LoadingCircleVisibility = Visibility.Visible;
            IsEnabledAll = false;
            Task.Factory.StartNew(() =>
            {
                try
                {
                    GetModelCfg("0x03");
                    GetEqByinitialize(3);
                    denoise_coeff_load();
                    GetYMaxVaule(0, 0, 0, 1, 1);
                }
                finally
                {
                    // The screen is enabled again on the UI thread after the four loads end, whether
                    // they return or throw.
                    _dispatcher.InvokeAsync(() =>
                    {
                        LoadingCircleVisibility = Visibility.Hidden;
                        IsEnabledAll = true;
                    });
                }
            });



        }

        /// <summary>
        /// Cached the same way as the other scene commands.
        /// </summary>
        public ICommand OutdoorDoubleClickItemCommand => outdoorDoubleClickItemCommand
                      ?? (outdoorDoubleClickItemCommand = new DelegateCommand(OutdoorDoubleClickItem));

        /// <summary>
        /// Outdoor scene: model 2 and code "0x02". Only the highlighted label and these two values
        /// differ from the other scene handlers.
        /// </summary>
        void OutdoorDoubleClickItem(object commandParameter)
        {
            txtblckConversation_color = "black";
            txtblckRestarurant_color = "black";
            txtblckOutdoor_color = "red";
            txtblckMusic_color = "black";
            model = 2;
            Modelselect = "0x02";

            LoadingCircleVisibility = Visibility.Visible;
            IsEnabledAll = false;
            Task.Factory.StartNew(() =>
            {
                try
                {
                    GetModelCfg("0x02");
                    GetEqByinitialize(2);
                    denoise_coeff_load();
                    // All four scenes pass the same arguments to GetYMaxVaule. Only GetModelCfg and
                    // GetEqByinitialize change with the scene.
                    GetYMaxVaule(0, 0, 0, 1, 1);
                }
                finally
                {
                    _dispatcher.InvokeAsync(() =>
                    {
                        LoadingCircleVisibility = Visibility.Hidden;
                        IsEnabledAll = true;
                    });
                }
            });

        }

        /// <summary>
        /// Cached the same way as the scene commands; every right-ear slider bound to it shares one
        /// instance.
        /// </summary>
        public ICommand Sliderright1Command => sliderright1Command
            ?? (sliderright1Command = new DelegateCommand(SliderrightCommandclick));
        /// <summary>
        /// The command parameter is ignored, so any slider bound here rebuilds the right ear's EQ
        /// list with the first argument fixed at 0, whichever slider moved.
        /// </summary>
        void SliderrightCommandclick(object commandParameter)
        {
            //0 右
            SetEqList(0, 0);
        }

        /// <summary>
        /// Left-ear counterpart of the right slider command, cached the same way.
        /// </summary>
        public ICommand Sliderleft1Command => sliderleft1Command
                            ?? (sliderleft1Command = new DelegateCommand(Sliderleft1Commandclick));
        /// <summary>
        /// Also ignores its parameter and always uses ear index 1, with the first argument fixed at
        /// 0 as on the right.
        /// </summary>
        void Sliderleft1Commandclick(object commandParameter)
        {
            //1 左
            SetEqList(0, 1);
        }
    }
}
