/*
 * Holds the command handlers of the fine-tuning screen's partial view model: whole-ear band
 * toggles, program switching, assistant apply, EQ slider hooks and right-ear noise-reduction
 * changes. The whole-ear toggles flip 51 band brushes per ear between a selection colour (Red for
 * right, Blue for left) and DarkGray. The program handlers store the chosen program index in model
 * and queue the EQ, noise-reduction and axis reloads on the dispatcher. The apply handlers send
 * one ear's stored configuration to the algorithm service, keep the configuration it returns and
 * then refresh that ear's curves. The field model is shared by all of these, so it must hold the
 * chosen program before any code reads program_configs[model] or builds a request.
 */
using NorriRen.Desk.Core.Common;
using NorriRen.Net.Model;
using NorriRen.Net.Model.Data;
using NorriRen.Net.Model.ViewModels;
using NorriRen.Net.Model.ViewModels.DTO;
using NorriRen.Region.IServices;
using NorriRen.Region.Services;
using LiveChartsCore;
using LiveChartsCore.Kernel;
using LiveChartsCore.SkiaSharpView;
using LiveChartsCore.SkiaSharpView.Painting;
using SkiaSharp;
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace NorriRen.Desk.Core.ViewModels.Fitting
{
    public partial class FineTurningViewModel : ObservableObject
    {
        #region 命令行

        /// <summary>
        /// Whole-ear toggle for the right ear. A click selects every right band unless all tested
        /// bands are already Red, in which case it clears them all. For example, 47 Red bands plus
        /// one DarkGray band all turn Red, and a second click then turns all of them DarkGray.
        /// </summary>
        [RelayCommand]
        public void rightAllcleck()
        {
            // The test covers indexes 1 to 16 of the big, center and small rows, which is 48
            // brushes. Index 17 of each row is never read, so its colour can't decide the branch,
            // although both branches write it.
            if (WrdcBclkColor_big_right1 == Red && WrdcBclkColor_big_right2 == Red && WrdcBclkColor_big_right3 == Red && WrdcBclkColor_big_right4 == Red &&
                WrdcBclkColor_big_right5 == Red && WrdcBclkColor_big_right6 == Red && WrdcBclkColor_big_right7 == Red && WrdcBclkColor_big_right8 == Red &&
                WrdcBclkColor_big_right9 == Red && WrdcBclkColor_big_right10 == Red && WrdcBclkColor_big_right11 == Red && WrdcBclkColor_big_right12 == Red &&
                WrdcBclkColor_big_right13 == Red && WrdcBclkColor_big_right14 == Red && WrdcBclkColor_big_right15 == Red && WrdcBclkColor_big_right16 == Red &&
                WrdcBclkColor_center_right1 == Red && WrdcBclkColor_center_right2 == Red && WrdcBclkColor_center_right3 == Red && WrdcBclkColor_center_right4 == Red &&
                WrdcBclkColor_center_right5 == Red && WrdcBclkColor_center_right6 == Red && WrdcBclkColor_center_right7 == Red && WrdcBclkColor_center_right8 == Red &&
                WrdcBclkColor_center_right9 == Red && WrdcBclkColor_center_right10 == Red && WrdcBclkColor_center_right11 == Red && WrdcBclkColor_center_right12 == Red &&
                WrdcBclkColor_center_right13 == Red && WrdcBclkColor_center_right14 == Red && WrdcBclkColor_center_right15 == Red && WrdcBclkColor_center_right16 == Red &&
                WrdcBclkColor_small_right1 == Red && WrdcBclkColor_small_right2 == Red && WrdcBclkColor_small_right3 == Red && WrdcBclkColor_small_right4 == Red &&
                WrdcBclkColor_small_right5 == Red && WrdcBclkColor_small_right6 == Red && WrdcBclkColor_small_right7 == Red && WrdcBclkColor_small_right8 == Red &&
                WrdcBclkColor_small_right9 == Red && WrdcBclkColor_small_right10 == Red && WrdcBclkColor_small_right11 == Red && WrdcBclkColor_small_right12 == Red &&
                WrdcBclkColor_small_right13 == Red && WrdcBclkColor_small_right14 == Red && WrdcBclkColor_small_right15 == Red && WrdcBclkColor_small_right16 == Red)
            {
                // All 48 tested brushes were Red, so every right brush is reset to DarkGray,
                // including the three index-17 brushes.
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
                // At least one tested brush was not Red. Assigning Red to all 51 makes a full
                // selection, and brushes that are already Red just get the same value again.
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

        /// <summary>
        /// Mirror of the right-ear toggle, with Blue as the selection colour. Only the left-row
        /// brushes are read or written, so each ear's selection changes independently of the other.
        /// </summary>
        [RelayCommand]
        public void leftAllcleck()
        {
            // Uses the same 48-brush test as the right side, indexes 1 to 16 in each row. The
            // three index-17 brushes are written below but never read here.
            if (WrdcBclkColor_big_left1 == Blue && WrdcBclkColor_big_left2 == Blue && WrdcBclkColor_big_left3 == Blue && WrdcBclkColor_big_left4 == Blue &&
                WrdcBclkColor_big_left5 == Blue && WrdcBclkColor_big_left6 == Blue && WrdcBclkColor_big_left7 == Blue && WrdcBclkColor_big_left8 == Blue &&
                WrdcBclkColor_big_left9 == Blue && WrdcBclkColor_big_left10 == Blue && WrdcBclkColor_big_left11 == Blue && WrdcBclkColor_big_left12 == Blue &&
                WrdcBclkColor_big_left13 == Blue && WrdcBclkColor_big_left14 == Blue && WrdcBclkColor_big_left15 == Blue && WrdcBclkColor_big_left16 == Blue &&
                WrdcBclkColor_center_left1 == Blue && WrdcBclkColor_center_left2 == Blue && WrdcBclkColor_center_left3 == Blue && WrdcBclkColor_center_left4 == Blue &&
                WrdcBclkColor_center_left5 == Blue && WrdcBclkColor_center_left6 == Blue && WrdcBclkColor_center_left7 == Blue && WrdcBclkColor_center_left8 == Blue &&
                WrdcBclkColor_center_left9 == Blue && WrdcBclkColor_center_left10 == Blue && WrdcBclkColor_center_left11 == Blue && WrdcBclkColor_center_left12 == Blue &&
                WrdcBclkColor_center_left13 == Blue && WrdcBclkColor_center_left14 == Blue && WrdcBclkColor_center_left15 == Blue && WrdcBclkColor_center_left16 == Blue &&
                WrdcBclkColor_small_left1 == Blue && WrdcBclkColor_small_left2 == Blue && WrdcBclkColor_small_left3 == Blue && WrdcBclkColor_small_left4 == Blue &&
                WrdcBclkColor_small_left5 == Blue && WrdcBclkColor_small_left6 == Blue && WrdcBclkColor_small_left7 == Blue && WrdcBclkColor_small_left8 == Blue &&
                WrdcBclkColor_small_left9 == Blue && WrdcBclkColor_small_left10 == Blue && WrdcBclkColor_small_left11 == Blue && WrdcBclkColor_small_left12 == Blue &&
                WrdcBclkColor_small_left13 == Blue && WrdcBclkColor_small_left14 == Blue && WrdcBclkColor_small_left15 == Blue && WrdcBclkColor_small_left16 == Blue)
            {
                // Every tested left brush was Blue, so this click deselects the whole left ear.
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
                // Any tested brush that isn't Blue makes this click select the whole left ear,
                // index-17 brushes included.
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

        /// <summary>
        /// Switches between two panels. The two Visibility values are always set opposite each
        /// other, and IsCr records which panel is showing, so each click undoes the one before.
        /// </summary>
        [RelayCommand]
        public void CRVaule()
        {
            // IsCr being true means the Cr panel was the visible one before this click, so this
            // branch hides it and shows the Norm panel.
            if (IsCr)
            {
                Cr_visibility = System.Windows.Visibility.Collapsed;
                Norm_visibility = System.Windows.Visibility.Visible;
                IsCr = false;
            }
            else
            {
                Cr_visibility = System.Windows.Visibility.Visible;
                Norm_visibility = System.Windows.Visibility.Collapsed;
                IsCr = true;
            }

        }
        /// <summary>
        /// Passes a step of +2 to swichvalue. SubtractVaule passes -2, so the two buttons differ
        /// only in the sign of the step.
        /// </summary>
        [RelayCommand]
        public void AddVaule()
        {
            swichvalue(2);
        }

        [RelayCommand]
        public void SubtractVaule()
        {
            swichvalue(-2);
        }

        /// <summary>
        /// Sends the right ear's stored configuration and the chosen assistant to the algorithm
        /// service, then stores the returned configuration as the new right configuration. Three
        /// guards must all pass: an assistant model is set, a right configuration exists and the
        /// assistantId is positive. If any guard fails, the click does nothing and shows no
        /// message.
        /// </summary>
        [RelayCommand]
        public void ApplyRightClick()
        {
            if (fitting_assistantModel != null)
            {
                if (MianViewModel.VM.ASPinfoModel_right != null)
                {
                    if (fitting_assistantModel.assistantId > 0)
                    {
                        // Each request gets a fresh Guid. Its mode is the current program index
                        // from model, so the assistant applies to whichever program was selected
                        // last. chipType is fixed at 1 for both ears.
                        AssistantInfoDTO configtable = new AssistantInfoDTO();
                        configtable.requestId = Guid.NewGuid();
                        configtable.assistantId = fitting_assistantModel.assistantId;
                        configtable.mode = model;
                        configtable.chipType = 1;
                        configtable.cfg = MianViewModel.VM.ASPinfoModel_right;
                        // The service call returns its result directly and isn't awaited, so the
                        // calling thread waits for it before the steps below run.
                        Assistant_FittingModel res = IAlgorithmServices.Assistant_Fitting(configtable);
                        // The reply replaces the stored right configuration before the curve
                        // refresh below. Any read of MianViewModel.VM.ASPinfoModel_right during
                        // that refresh therefore sees the assistant's result, not the old
                        // settings.
                        MianViewModel.VM.ASPinfoModel_right = res.cfg;

                        // A SelectLocation.ID of 1 passes 0 as the first argument to
                        // GetCurveDataByEar, and any other ID passes 1. The second and third
                        // arguments, 0 and 1, are swapped in the left handler.
                        if (SelectLocation.ID == 1)
                        {
                            GetCurveDataByEar(0, 0, 1);
                        }
                        else
                        {
                            GetCurveDataByEar(1, 0, 1);
                        }
                        // The second argument 0 stands for the right ear here, matching the 0 that
                        // the right slider passes to SetEqList. The left handler passes 1.
                        setSaaistan_Fitting(res, 0);
                    }
                }
            }
        }

        /// <summary>
        /// Left-ear twin of ApplyRightClick. It has the same guards and builds the same request,
        /// but it reads and replaces ASPinfoModel_left and passes the left-side arguments.
        /// </summary>
        [RelayCommand]
        public void ApplyLeftClick()
        {
            if (fitting_assistantModel != null)
            {
                if (MianViewModel.VM.ASPinfoModel_left != null)
                {
                    if (fitting_assistantModel.assistantId > 0)
                    {
                        AssistantInfoDTO configtable = new AssistantInfoDTO();
                        configtable.requestId = Guid.NewGuid();
                        configtable.assistantId = fitting_assistantModel.assistantId;
                        configtable.mode = model;
                        configtable.chipType = 1;
                        configtable.cfg = MianViewModel.VM.ASPinfoModel_left;
                        Assistant_FittingModel res = IAlgorithmServices.Assistant_Fitting(configtable);
                        // Replaced before the curve refresh for the same reason as on the right
                        // side: the refresh must see the assistant's configuration.
                        MianViewModel.VM.ASPinfoModel_left = res.cfg;

                        // The curve call's second and third arguments are 1 and 0 here, the
                        // reverse of the right handler's 0 and 1. The first argument follows the
                        // same SelectLocation rule.
                        if (SelectLocation.ID == 1)
                        {
                            GetCurveDataByEar(0, 1, 0);
                        }
                        else
                        {
                            GetCurveDataByEar(1, 1, 0);
                        }
                        setSaaistan_Fitting(res, 1);
                    }
                }
            }
        }


        /// <summary>
        /// Created on first read and kept in the backing field, so every binding gets the same
        /// command instance.
        /// </summary>
        public ICommand ConversationDoubleClickItemCommand
        {
            get { return conversationDoubleClickItemCommand ?? (conversationDoubleClickItemCommand = new DelegateCommand(ConversationDoubleClickItem)); }
        }
        /// <summary>
        /// Selects the conversation program, index 0. It turns its label red, resets the other
        /// three labels to black and stores 0 in model before queueing the reloads.
        /// </summary>
        void ConversationDoubleClickItem(object commandParameter)
        {
            txtblckConversation_color = "red";
            txtblckRestarurant_color = "black";
            txtblckOutdoor_color = "black";
            txtblckMusic_color = "black";
            // model must be set before the queued work runs. That work, and later requests such as
            // the noise-reduction ones, index program_configs and fill request modes from it.
            model = 0;
            // The outer task only posts the block to _dispatcher with BeginInvoke. The three
            // reloads therefore still run on the dispatcher's thread, after this handler has
            // returned.
            Task task = Task.Factory.StartNew(() =>
            {
                _dispatcher.BeginInvoke(new Action(() =>
                {
                    // Every program runs the same three calls in this order. Only the index passed
                    // to GetEqByinitialize changes, and it always equals the value just stored in
                    // model.
                    GetEqByinitialize(0);
                    denoise_coeff_load();
                    GetYMaxVaule(0, 0, 0, 1, 1);

                }));
            });
        }

        public ICommand RestarurantDoubleClickItemCommand
        {
            get { return restarurantDoubleClickItemCommand ?? (restarurantDoubleClickItemCommand = new DelegateCommand(RestarurantDoubleClickItem)); }
        }
        /// <summary>
        /// Selects the restaurant program, index 1, with the same label colouring, model update and
        /// queued reloads as conversation.
        /// </summary>
        void RestarurantDoubleClickItem(object commandParameter)
        {
            txtblckConversation_color = "black";
            txtblckRestarurant_color = "red";
            txtblckOutdoor_color = "black";
            txtblckMusic_color = "black";
            model = 1;
            Task task = Task.Factory.StartNew(() =>
            {
                _dispatcher.BeginInvoke(new Action(() =>
                {
                    GetEqByinitialize(1);
                    denoise_coeff_load();
                    GetYMaxVaule(0, 0, 0, 1, 1);
                }));
            });
        }

        public ICommand MusicDoubleClickItemCommand
        {
            get { return musicDoubleClickItemCommand ?? (musicDoubleClickItemCommand = new DelegateCommand(MusicDoubleClickItem)); }
        }
        /// <summary>
        /// Selects the music program, index 3. The indexes don't follow the on-screen order,
        /// because outdoor uses 2.
        /// </summary>
        void MusicDoubleClickItem(object commandParameter)
        {
            txtblckConversation_color = "black";
            txtblckRestarurant_color = "black";
            txtblckOutdoor_color = "black";
            txtblckMusic_color = "red";
            model = 3;
            // Unlike conversation and restaurant, this handler calls BeginInvoke directly without
            // a wrapping task. Either way, the reloads run later on the dispatcher and not inside
            // this handler.
            _dispatcher.BeginInvoke(new Action(() =>
            {
                GetEqByinitialize(3);
                denoise_coeff_load();
                GetYMaxVaule(0, 0, 0, 1, 1);
            }));
        }

        public ICommand OutdoorDoubleClickItemCommand
        {
            get { return outdoorDoubleClickItemCommand ?? (outdoorDoubleClickItemCommand = new DelegateCommand(OutdoorDoubleClickItem)); }
        }
        /// <summary>
        /// Selects the outdoor program, index 2, with the same label colouring, model update and
        /// queued reloads as the other programs.
        /// </summary>
        void OutdoorDoubleClickItem(object commandParameter)
        {
            txtblckConversation_color = "black";
            txtblckRestarurant_color = "black";
            txtblckOutdoor_color = "red";
            txtblckMusic_color = "black";
            model = 2;
            _dispatcher.BeginInvoke(new Action(() =>
            {
                GetEqByinitialize(2);
                denoise_coeff_load();
                GetYMaxVaule(0, 0, 0, 1, 1);
            }));
        }

        /// <summary>
        /// Command for the right EQ slider. Its handler passes 0 as the second argument to
        /// SetEqList, the same value used for the right ear elsewhere in this class.
        /// </summary>
        public ICommand Sliderright1Command
        {
            get { return sliderright1Command ?? (sliderright1Command = new DelegateCommand(SliderrightCommandclick)); }
        }
        void SliderrightCommandclick(object commandParameter)
        {
           SetEqList(0,0);
        }

        public ICommand Sliderleft1Command
        {
            get { return sliderleft1Command ?? (sliderleft1Command = new DelegateCommand(Sliderleft1Commandclick)); }
        }
        /// <summary>
        /// Left counterpart of the slider handler. Its second argument 1 stands for the left ear,
        /// and the first argument is 0 for both ears.
        /// </summary>
        void Sliderleft1Commandclick(object commandParameter)
        {
            SetEqList(0, 1);
        }

        /// <summary>
        /// Applies the right ear's noise-reduction choice to the current program and queues device
        /// requests for it. Close queues one request with protocolIndex 30. Low, middle and high
        /// queue that request too, then set a coefficient and queue a second request with
        /// protocolIndex 26. This method only puts requests on QueueDenoise_right and never takes
        /// them off.
        /// </summary>
        public void RadioButtonRightCommandClick()
        {
            // Nothing is changed or queued while the right device isn't connected, and the choice
            // isn't kept for later.
            if (!MianViewModel.VM.Overall_BleConn_Isright)
            {
                return;
            }
            // A DenoiseEnum value other than close, low, middle or high matches no branch, so
            // nothing is written or queued.
            if ((Denoise_select_right == DenoiseEnum.close))
            {
                // Only the current program's entry, program_configs[model], changes, and the other
                // programs keep their settings. Close clears the enabled flag but leaves
                // denoise_coeff as it was.
                MianViewModel.VM.ASPinfoModel_right.program_configs[model].denoise_enabled = 0;

                // Every request here carries a fresh Guid, protocolType "4", chipType "1", channel
                // 0 and the current program as mode. protocolIndex 30 goes with the
                // denoise_enabled change.
                conf_dspModel conf = new conf_dspModel();
                conf.requestId = Guid.NewGuid();
                conf.protocolType = $"4";
                conf.chipType = $"1";
                conf.mode = model;
                conf.channel = 0;
                conf.protocolIndex = 30;
                conf.cmd = $"";
                conf.cfg = MianViewModel.VM.ASPinfoModel_right;

                // The queue is bounded: the oldest entry is dropped only when the queue already
                // holds more than 10 entries, so it tops out at 11. For example, at 10 entries the
                // request is simply added, giving 11. At 11 entries the oldest is removed first
                // and the count stays at 11.
                if (QueueDenoise_right.Count > 10)
                {
                    QueueDenoise_right.Dequeue();
                    QueueDenoise_right.Enqueue(conf);
                }
                else
                {
                    QueueDenoise_right.Enqueue(conf);
                }


            }
            else if ((Denoise_select_right == DenoiseEnum.low))
            {
                // Low, middle and high all set the enabled flag and queue the protocolIndex 30
                // request first. Only after that do they set the level and queue the second
                // request.
                MianViewModel.VM.ASPinfoModel_right.program_configs[model].denoise_enabled = 1;

                conf_dspModel conf = new conf_dspModel();
                conf.requestId = Guid.NewGuid();
                conf.protocolType = $"4";
                conf.chipType = $"1";
                conf.mode = model;
                conf.channel = 0;
                conf.protocolIndex = 30;
                conf.cmd = $"";
                conf.cfg = MianViewModel.VM.ASPinfoModel_right;

                if (QueueDenoise_right.Count > 10)
                {
                    QueueDenoise_right.Dequeue();
                    QueueDenoise_right.Enqueue(conf);
                }
                else
                {
                    QueueDenoise_right.Enqueue(conf);
                }

                // Coefficient for each level: low 10, middle 5, high 0. A higher level therefore
                // stores a smaller coefficient.
                MianViewModel.VM.ASPinfoModel_right.program_configs[model].denoise_coeff  = 10;

                // The protocolIndex 26 request is queued after the protocolIndex 30 one, so the
                // queue always holds them in that order. The coefficient is written before this
                // request is built.
                conf_dspModel conf1 = new conf_dspModel();
                conf1.requestId = Guid.NewGuid();
                conf1.protocolType = $"4";
                conf1.chipType = $"1";
                conf1.mode = model;
                conf1.channel = 0;
                conf1.protocolIndex = 26;
                conf1.cmd = $"";
                conf1.cfg = MianViewModel.VM.ASPinfoModel_right;

                // The cap check runs again for the second entry. If 11 entries are already queued,
                // one click on low, middle or high drops the two oldest.
                if (QueueDenoise_right.Count > 10)
                {
                    QueueDenoise_right.Dequeue();
                    QueueDenoise_right.Enqueue(conf1);
                }
                else
                {
                    QueueDenoise_right.Enqueue(conf1);
                }
            }
            else if ((Denoise_select_right == DenoiseEnum.middle))
            {
                // Middle level uses the same two-request sequence as low, with coefficient 5.
                MianViewModel.VM.ASPinfoModel_right.program_configs[model].denoise_enabled = 1;

                conf_dspModel conf = new conf_dspModel();
                conf.requestId = Guid.NewGuid();
                conf.protocolType = $"4";
                conf.chipType = $"1";
                conf.mode = model;
                conf.channel = 0;
                conf.protocolIndex = 30;
                conf.cmd = $"";
                conf.cfg = MianViewModel.VM.ASPinfoModel_right;

                if (QueueDenoise_right.Count > 10)
                {
                    QueueDenoise_right.Dequeue();
                    QueueDenoise_right.Enqueue(conf);
                }
                else
                {
                    QueueDenoise_right.Enqueue(conf);
                }

                MianViewModel.VM.ASPinfoModel_right.program_configs[model].denoise_coeff = 5;

                conf_dspModel conf1 = new conf_dspModel();
                conf1.requestId = Guid.NewGuid();
                conf1.protocolType = $"4";
                conf1.chipType = $"1";
                conf1.mode = model;
                conf1.channel = 0;
                conf1.protocolIndex = 26;
                conf1.cmd = $"";
                conf1.cfg = MianViewModel.VM.ASPinfoModel_right;

                if (QueueDenoise_right.Count > 10)
                {
                    QueueDenoise_right.Dequeue();
                    QueueDenoise_right.Enqueue(conf1);
                }
                else
                {
                    QueueDenoise_right.Enqueue(conf1);
                }
            }
            else if ((Denoise_select_right == DenoiseEnum.high))
            {
                // High level uses the same two-request sequence, with coefficient 0.
                MianViewModel.VM.ASPinfoModel_right.program_configs[model].denoise_enabled = 1;

                conf_dspModel conf = new conf_dspModel();
                conf.requestId = Guid.NewGuid();
                conf.protocolType = $"4";
                conf.chipType = $"1";
                conf.mode = model;
                conf.channel = 0;
                conf.protocolIndex = 30;
                conf.cmd = $"";
                conf.cfg = MianViewModel.VM.ASPinfoModel_right;

                if (QueueDenoise_right.Count > 10)
                {
                    QueueDenoise_right.Dequeue();
                    QueueDenoise_right.Enqueue(conf);
                }
                else
                {
                    QueueDenoise_right.Enqueue(conf);
                }

                MianViewModel.VM.ASPinfoModel_right.program_configs[model].denoise_coeff = 0;

                conf_dspModel conf1 = new conf_dspModel();
                conf1.requestId = Guid.NewGuid();
                conf1.protocolType = $"4";
                conf1.chipType = $"1";
                conf1.mode = model;
                conf1.channel = 0;
                conf1.protocolIndex = 26;
                conf1.cmd = $"";
                conf1.cfg = MianViewModel.VM.ASPinfoModel_right;

                if (QueueDenoise_right.Count > 10)
                {
                    QueueDenoise_right.Dequeue();
                    QueueDenoise_right.Enqueue(conf1);
                }
                else
                {
                    QueueDenoise_right.Enqueue(conf1);
                }
            }
        }
        #endregion
    }
}
