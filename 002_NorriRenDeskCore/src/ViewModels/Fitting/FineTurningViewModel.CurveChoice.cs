/*
 * Builds the two curve choices (output level with ID 1, gain with ID 2) from localized resource
 * labels, and turns the picked choice's ID into a curve code. That code goes to GetTargetCurve
 * together with the left and right language states from MianViewModel.VM. LocaCurvilinearModel
 * fills LocationSource, from which SelectLocation is expected to come.
 */
using CommunityToolkit.Mvvm.Messaging;
using System;
using CommunityToolkit.Mvvm.ComponentModel;
using System.Windows;

namespace NorriRen.Desk.Core.ViewModels.Fitting
{
    /// <summary>
    /// 精细调整
    /// </summary>
    public partial class FineTurningViewModel : ObservableObject
    {
        /// <summary>
        /// 选择路径
        /// </summary>
        public void SelectLocationPath()
        {
            try
            {
                // ID 1, the output entry, maps to code "0"; every other ID, including 2 for gain,
                // maps to "1".
                if (SelectLocation.ID == 1)
                {
                    GetTargetCurve("0", MianViewModel.VM.LanguageEnumState_left, MianViewModel.VM.LanguageEnumState_right);
                }
                else
                {
                    GetTargetCurve("1", MianViewModel.VM.LanguageEnumState_left, MianViewModel.VM.LanguageEnumState_right);
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// 本地获取输出音量和增益辅助曲线
        /// </summary>
        public void LocaCurvilinearModel()
        {
            var LanguageEnum = NorriRen.Desk.Core.Resources.LanguageConfiguration.Configuration.SelectedLanguage;
            var outputChoice = new LocationRoad();
            outputChoice.ID = 1;
            outputChoice.Code = "SC";
            // Both labels are read from the third merged dictionary, so the order of the
            // application's merged dictionaries decides where these keys are looked up.
            var language = App.Current.Resources.MergedDictionaries[2];

            var output = language["output丨2cc"];
            var desc = output.ToString();
            outputChoice.Info = desc;
            this.LocationSource.Add(outputChoice);

            var gainChoice = new LocationRoad();
            // SelectLocationPath turns this ID into curve code "1".
            gainChoice.ID = 2;
            gainChoice.Code = "ZY";
            var gain = language["gain丨2cc"];
            var zydesc = gain.ToString();
            gainChoice.Info = zydesc;
            this.LocationSource.Add(gainChoice);
        }
    }
}
