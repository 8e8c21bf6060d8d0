/*
 * Asks the patient-info service for the app's version record when the view model is constructed.
 * It exposes that record's majorVersionNumber as a bindable string for display.
 */
using System.Net.NetworkInformation;

using NorriRen.Desk.Core.ViewModels.Tool;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.DependencyInjection;
using CommunityToolkit.Mvvm.ComponentModel;
using NorriRen.Net.Model.Data;
using NorriRen.Region.IServices.Data;

namespace NorriRen.Desk.Core.ViewModels.Tool
{
    public class AboutViewModel : ObservableObject
    {
        /// <summary>
        /// Resolved from the app host. The host must exist before construction: with no host this
        /// stays null and the GetVersion call in the constructor throws.
        /// </summary>
        protected readonly IPatientInfoServices IPatientInfoServices;
        private string _versionVaule;
        public AboutViewModel()
        {
          
            IPatientInfoServices= App.Current._host?.Services.GetService<IPatientInfoServices>();
               
          
            GetVersion();
        }
        /// <summary>
        /// 版本
        /// </summary>
        public string VersionVaule
        { 
            get 
            { return _versionVaule;
            }
           set
            { 
                if (_versionVaule!=value)
                {
                    _versionVaule=value;
                }
                // Raises PropertyChanged on every assignment, even when the value did not change.
                OnPropertyChanged(nameof(VersionVaule));
            }
        }
        /// <summary>
        /// 获取版本号
        /// </summary>
        public void GetVersion()
        {
            //获取app版本号信息
            Versions versions = IPatientInfoServices.GetVersionByApp();
            // A null record leaves VersionVaule as it was, which is null on the constructor's
            // call.
            if (versions != null)
            {
                VersionVaule = versions.majorVersionNumber;
            }
        }
    }
}
