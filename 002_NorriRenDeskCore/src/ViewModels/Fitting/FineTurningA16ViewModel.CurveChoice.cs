/*
 * Builds the two curve choices for the fine-tuning screen and loads the target curve that matches
 * the chosen one. LocaCurvilinearModel fills LocationSource with entries 1 and 2, whose captions
 * come from a merged resource dictionary. SelectLocationPath reads SelectLocation.ID and passes
 * "0" or "1" to GetTargetCurve, together with the left and right language states from
 * MianViewModel.VM.
 */
using GalaSoft.MvvmLight;
using HandyControl.Controls;
using NorriRen.Desk.Core.Resources;
using LiveChartsCore.Defaults;
using System;
using System.Windows;

namespace NorriRen.Desk.Core.ViewModels.Fitting
{
    public partial class FineTurningA16ViewModel : CommunityToolkit.Mvvm.ComponentModel.ObservableObject
    {
        public void SelectLocationPath()
        {
            try
            {
                #region 取出曲线路径
                // ID 1 sends "0"; every other ID, including 2, sends "1".
                if (SelectLocation.ID == 1)//输出
                {
                    this.GetTargetCurve("0", MianViewModel.VM.LanguageEnumState_left, MianViewModel.VM.LanguageEnumState_right);
                }
                else//增益
                {
                    this.GetTargetCurve("1", MianViewModel.VM.LanguageEnumState_left, MianViewModel.VM.LanguageEnumState_right);
                }
                #endregion
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public void LocaCurvilinearModel()
        {
            #region  定义集合路径来显示
            Languagea current = LanguageConfiguration.Configuration.SelectedLanguage;
            LocationRoad one = new LocationRoad();
            one.ID = 1;
            one.Code = "SC";
            // Captions are read by position, so at least three merged dictionaries must be loaded
            // and the third must hold both keys.
            ResourceDictionary sc = Application.Current.Resources.MergedDictionaries[2];
            string sc_info = sc["output丨2cc"].ToString();
            one.Info = sc_info;
            // LocationSource is not cleared first, so each call appends another pair of entries.
            LocationSource.Add(one);

            LocationRoad two = new LocationRoad();
            two.ID = 2;
            two.Code = "ZY";
            string zy_info = sc["gain丨2cc"].ToString();
            two.Info = zy_info;
            LocationSource.Add(two);
            #endregion
        }
    }
}
