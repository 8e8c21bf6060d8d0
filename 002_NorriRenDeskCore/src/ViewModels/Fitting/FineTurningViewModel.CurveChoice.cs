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
            var clsRegee = new LocationRoad();
            clsRegee.ID = 1;
            clsRegee.Code = "SC";
            // Both labels are read from the third merged dictionary, so the order of the
            // application's merged dictionaries decides where these keys are looked up.
            var xxx = App.Current.Resources.MergedDictionaries[2];

            var yy = xxx["output丨2cc"];
            var desc = yy.ToString();
            clsRegee.Info = desc;
            this.LocationSource.Add(clsRegee);

            var clsclsRegete = new LocationRoad();
            // SelectLocationPath turns this ID into curve code "1".
            clsclsRegete.ID = 2;
            clsclsRegete.Code = "ZY";
            var gain = xxx["gain丨2cc"];
            var zydesc = gain.ToString();
            clsclsRegete.Info = zydesc;
            this.LocationSource.Add(clsclsRegete);
        }
    }
}
