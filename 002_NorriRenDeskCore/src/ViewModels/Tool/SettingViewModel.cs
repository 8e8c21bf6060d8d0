/*
 * Backs the settings panel for language and device link, keeping both choices in the shared
 * MianViewModel.VM so a newly built instance restores them. Picking a language reloads the
 * resource set, saves the language code, rebuilds the localized two-item link list, translates the
 * current link label into the new language and refreshes data on other view models. Picking a link
 * label maps it, under the current language, to a link code for the BLE service: 2 for the
 * Bluetooth label, 0 for the wired one. Labels are matched literally, so the constructor,
 * SelectLanguage and SelectBle must use identical text.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using HandyControl.Controls;
using HandyControl.Tools;
using HandyControl.Tools.Extension;
using NorriRen.Desk.Core.Resources;
using NorriRen.Desk.Core.ViewModels.Fitting;
using NorriRen.Desk.Core.Views.Tool;
using NorriRen.Desk.Core.Views.register;
using NorriRen.Net.Model.Data;
using NorriRen.Region.IServices.Algorithm;
using NorriRen.Region.IServices.Ble;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Documents;
using Window = System.Windows.Window;

namespace NorriRen.Desk.Core.ViewModels.Tool
{
    /// <summary>
    /// //设置ViewModel
    /// </summary>
    public class SettingViewModel : ObservableObject
    {
        
        /// <summary>
        /// Resolved from the app host and null when there is no host. SelectBle calls it whenever a
        /// link label is matched, including during construction.
        /// </summary>
        protected readonly IBleOperationServices IBleOperationServices;
        /// <summary>
        /// Only GetLanguageInfo uses this, and the constructor calls that first, so a missing
        /// service fails before any other setup.
        /// </summary>
        protected readonly IAlgorithmServices IAlgorithmServices;
        public SettingViewModel()
        {
         
            IBleOperationServices = App.Current._host?.Services.GetService<IBleOperationServices>();
            IAlgorithmServices = App.Current._host?.Services.GetService<IAlgorithmServices>();
            GetLanguageInfo();

              // Restores the language chosen in an earlier instance, else defaults to Id 1, the
              // English entry. Because _selectVaule starts null, either assignment goes through
              // the setter's change branch. So constructing this view model runs SelectLanguage:
              // resources are reloaded, the link list is filled and other view models are
              // refreshed.
              if (MianViewModel.VM.SelectlanguageVaule != null)
              {
                  SelectVaule = MianViewModel.VM.SelectlanguageVaule;

              }
              else
              {
                  SelectVaule = new LanguageInfo { Id = 1, Name = "English" };
              }
              // The language list holds new instances: keep the one with this Id, so the view's
              // selection finds it instead of writing null back.
              _selectVaule = languageInfos.FirstOrDefault(x => x.Id == _selectVaule.Id) ?? _selectVaule;

              // Read after SelectLanguage has already run through the setter, so this is the
              // language now in force.
              var _language = LanguageConfiguration.Configuration.SelectedLanguage;

              // SelectLanguage has already swapped in a new collection holding this language's two
              // labels. Clearing it first keeps each label from appearing twice after the adds
              // below.
              SelectedBleVaules.Clear();

              // Languages are compared by reference against the configuration's own entries, so
              // SelectedLanguage must be one of those instances. A language that matches no branch
              // leaves the list empty.
              if (ReferenceEquals(_language, LanguageConfiguration.Configuration.Languages["zh-CN"]))
              {
                  SelectedBleVaules.Add("有线");
                  SelectedBleVaules.Add("蓝牙");
              }
              else if (ReferenceEquals(_language, LanguageConfiguration.Configuration.Languages["en-US"]))
              {
                  SelectedBleVaules.Add("wired");
                  SelectedBleVaules.Add("Bluetooth");
              }
              else if (ReferenceEquals(_language, LanguageConfiguration.Configuration.Languages["italy-IT"]))
              {
                  SelectedBleVaules.Add("Via cavo");
                  SelectedBleVaules.Add("Bluetooth");
              }
              else if (ReferenceEquals(_language, LanguageConfiguration.Configuration.Languages["tur-TR"]))
              {
                  SelectedBleVaules.Add("Tel");
                  SelectedBleVaules.Add("Bluetooth");
              }




               

              // With no stored label, the Bluetooth label of the current language is chosen, and
              // the setter passes it to SelectBle, which calls ConnType(2). A language that
              // matches no branch leaves SelectBleVaule unset.
              if (string.IsNullOrEmpty(MianViewModel.VM.SelectBleVaule))
              {
                  if (ReferenceEquals(_language, LanguageConfiguration.Configuration.Languages["zh-CN"]))
                  {


                      //获取蓝牙/wiki 下拉框的值
                      SelectBleVaule = "蓝牙";
                  }
                  else if (ReferenceEquals(_language, LanguageConfiguration.Configuration.Languages["en-US"]))
                  {


                      //获取蓝牙/wiki 下拉框的值
                      SelectBleVaule = "Bluetooth";
                  }
                  else if (ReferenceEquals(_language, LanguageConfiguration.Configuration.Languages["italy-IT"]))
                  {


                      //获取蓝牙/wiki 下拉框的值
                      SelectBleVaule = "Bluetooth";
                  }
                  else if (ReferenceEquals(_language, LanguageConfiguration.Configuration.Languages["tur-TR"]))
                  {

                      //获取蓝牙/wiki 下拉框的值
                      SelectBleVaule = "Bluetooth";
                  }



                  //选择链接类型 默认强制蓝牙连接
              
              }
              else
              {
                    // By now SelectLanguage has normally stored the translated label here already.
                    // Example: "蓝牙" is stored and en-US is active. SelectLanguage set "Bluetooth",
                    // the setter wrote it back to MianViewModel.VM and called ConnType(2), so this
                    // assignment changes nothing and only raises PropertyChanged.
                    SelectBleVaule = MianViewModel.VM.SelectBleVaule;
              }

            


        }

    
        

        private LanguageInfo _selectVaule;
   
        public LanguageInfo SelectVaule
        {
            get
            {
                return _selectVaule;
            }
            set
            {
                // Only a value that differs from the current one is stored in the shared view
                // model and triggers SelectLanguage. Re-selecting the same entry just raises
                // PropertyChanged.
                if (_selectVaule!=value)
                {
                    _selectVaule=value;
                    // Kept in the shared view model so the next SettingViewModel's constructor
                    // restores this choice.
                    MianViewModel.VM.SelectlanguageVaule = SelectVaule;
                    SelectLanguage();//选择语言     
                
                }
                OnPropertyChanged(nameof(SelectVaule));
            }
        }

        private string _selectBleVaule;
     
        public string SelectBleVaule
        {
            get
            {
                return _selectBleVaule;
            }
            set
            {
                // On change, the label goes to the shared view model only when it is non-null, so
                // a null assignment keeps the last stored label there. SelectBle then ignores the
                // null.
                if (_selectBleVaule!=value)
                {
                    _selectBleVaule=value;
                    if (SelectBleVaule!=null)
                    {
                        MianViewModel.VM.SelectBleVaule = SelectBleVaule;
                    }
                    SelectBle();//选择蓝牙
                }
                OnPropertyChanged(nameof(SelectBleVaule));
            }
        }
        //语言下拉列表默认值
        private List<string> _selectedVaules = new List<string> {};
        public List<string> SelectedVaules
        {
            get
            {
                return _selectedVaules;
            }
          set
            {
                if (value!=_selectedVaules)
                {
                    _selectedVaules=value;
                }
                OnPropertyChanged(nameof(SelectedVaules));
            }
        }

        private ObservableCollection<string> _selecteBledVaules = new ObservableCollection<string> { };
        public ObservableCollection<string> SelectedBleVaules
        {
            get
            {
                return _selecteBledVaules;
            }
            set
            {
                // SelectLanguage assigns a whole new collection, so this PropertyChanged is what
                // points bindings at the new list. The constructor instead edits the collection in
                // place and relies on the collection's own change events.
                if (value !=_selecteBledVaules)
                {
                    _selecteBledVaules =value;
                }
                OnPropertyChanged(nameof(SelectedBleVaules));
            }
        }




        /// <summary>
        /// Public field behind languageInfos; writing it directly skips PropertyChanged.
        /// </summary>
        public ObservableCollection<LanguageInfo> _languageInfos;

        /// <summary>
        /// _languageInfos
        /// </summary>
        public ObservableCollection<LanguageInfo> languageInfos
        {
            get
            {
                return _languageInfos;
            }
            set
            {
                if (value != _languageInfos)
                {
                    _languageInfos = value;

                }
                OnPropertyChanged(nameof(languageInfos));
            }
        }




        /// <summary>
        /// 选择语言
        /// </summary>
        public void SelectLanguage()
        {

 
            // SelectVaule must be non-null here. The Id picks the resource set and the language
            // code passed to ConfigHelper, and any Id outside 0 to 3 takes the same path as 0.
            // Example: Id 3 runs ReloadTruResource and stores "tr".
            switch (SelectVaule.Id)
            {
                case 0:
                   
                        LanguageConfiguration.Configuration.ReloadResource();
                        ConfigHelper.Instance.SetLang("zh-cn");
                    
                    break;
                case 1:
                   
                        LanguageConfiguration.Configuration.ReloadEnResource();
                        ConfigHelper.Instance.SetLang("en");
                    
                    break;
                case 2:
            
                        LanguageConfiguration.Configuration.ReloadITResource();
                        ConfigHelper.Instance.SetLang("fr");
                    

                    break;
                case 3:
                       
                        LanguageConfiguration.Configuration.ReloadTruResource();
                        ConfigHelper.Instance.SetLang("tr");
                    
                    break;
                default:
                 
                        LanguageConfiguration.Configuration.ReloadResource();
                        ConfigHelper.Instance.SetLang("zh-cn");
                    
                    break;
            }

 
 
        
       




            // The label work below is keyed on the configuration's SelectedLanguage, not on
            // SelectVaule.Id. Only the four known language entries produce labels.
            var _language = LanguageConfiguration.Configuration.SelectedLanguage;
            // Replaced instead of cleared; the property setter's notification rebinds views to the
            // new list.
            SelectedBleVaules = new ObservableCollection<string>();
            // Each branch maps the stored label, if it is one of those listed, to the wired or
            // Bluetooth label of the new language; an unlisted label leaves SelectBleVaule as it
            // is. Assigning the new label runs SelectBle only when it differs from the current
            // one. Example: switching from en-US to zh-CN with "Bluetooth" stored sets "蓝牙" and
            // reissues ConnType(2).
            if (ReferenceEquals(_language, LanguageConfiguration.Configuration.Languages["zh-CN"]))
            {
                SelectedBleVaules.Add("有线");
                     SelectedBleVaules.Add("蓝牙");
               

                if (MianViewModel.VM.SelectBleVaule == "蓝牙")
                {
                    SelectBleVaule = "蓝牙";
                }
                else if (MianViewModel.VM.SelectBleVaule == "有线")
                {
                    SelectBleVaule = "有线";
                }
                else if (MianViewModel.VM.SelectBleVaule == "wired")
                {
                    SelectBleVaule = "有线";
                }
                else if (MianViewModel.VM.SelectBleVaule == "Bluetooth")
                {
                    SelectBleVaule = "蓝牙";
                }
                else if (MianViewModel.VM.SelectBleVaule == "Via cavo")
                {
                    SelectBleVaule = "有线";
                }
                else if (MianViewModel.VM.SelectBleVaule == "Tel")
                {
                    SelectBleVaule = "有线";
                }
                else if (MianViewModel.VM.SelectBleVaule == "Bluetooth")
                {
                    SelectBleVaule = "蓝牙";
                }
            }
            else if (ReferenceEquals(_language, LanguageConfiguration.Configuration.Languages["en-US"]))
            {
                SelectedBleVaules.Add("wired");
                 SelectedBleVaules.Add("Bluetooth");
                


                if (MianViewModel.VM.SelectBleVaule == "蓝牙")
                {
                    SelectBleVaule = "Bluetooth";
                }
                else if (MianViewModel.VM.SelectBleVaule == "有线")
                {
                    SelectBleVaule = "wired";
                }
                else if (MianViewModel.VM.SelectBleVaule == "wired")
                {
                    SelectBleVaule = "wired";
                }
                else if (MianViewModel.VM.SelectBleVaule == "Bluetooth")
                {
                    SelectBleVaule = "Bluetooth";
                }
                else if (MianViewModel.VM.SelectBleVaule == "Via cavo")
                {
                    // Example: after an Italian session the stored "Via cavo" becomes "wired".
                    // That differs from the current label, so SelectBle calls ConnType(0).
                    SelectBleVaule = "wired";
                }
                else if (MianViewModel.VM.SelectBleVaule == "Tel")
                {
                    SelectBleVaule = "wired";
                }
                else if (MianViewModel.VM.SelectBleVaule == "Bluetooth")
                {
                    SelectBleVaule = "Bluetooth";
                }
            }
            else if (ReferenceEquals(_language, LanguageConfiguration.Configuration.Languages["tur-TR"]))
            {
                // Turkish branch: it recognises the same stored labels as the other branches,
                // including "Tel".
                SelectedBleVaules.Add("Tel");
                SelectedBleVaules.Add("Bluetooth");
               


                if (MianViewModel.VM.SelectBleVaule == "蓝牙")
                {
                    SelectBleVaule = "Bluetooth";
                }
                else if (MianViewModel.VM.SelectBleVaule == "有线")
                {
                    SelectBleVaule = "Tel";
                }
                else if (MianViewModel.VM.SelectBleVaule == "wired")
                {
                    SelectBleVaule = "Tel";
                }
                else if (MianViewModel.VM.SelectBleVaule == "Bluetooth")
                {
                    SelectBleVaule = "Bluetooth";
                }
                else if (MianViewModel.VM.SelectBleVaule == "Via cavo")
                {
                    SelectBleVaule = "Tel";
                }
                else if (MianViewModel.VM.SelectBleVaule == "Bluetooth")
                {

                    SelectBleVaule = "Bluetooth";
                }
                else if (MianViewModel.VM.SelectBleVaule == "Tel")
                {


                    SelectBleVaule = "Tel";
                }
                else if (MianViewModel.VM.SelectBleVaule == "Bluetooth")
                {
                    SelectBleVaule = "Bluetooth";
                }
            }
            else if (ReferenceEquals(_language, LanguageConfiguration.Configuration.Languages["italy-IT"]))
            {
                SelectedBleVaules.Add("Via cavo");
                SelectedBleVaules.Add("Bluetooth");
               
                


                if (MianViewModel.VM.SelectBleVaule == "蓝牙")
                {
                    SelectBleVaule = "Bluetooth";
                }
                else if (MianViewModel.VM.SelectBleVaule == "有线")
                {
                    SelectBleVaule = "Via cavo";
                }
                else if (MianViewModel.VM.SelectBleVaule == "wired")
                {
                    SelectBleVaule = "Via cavo";
                }
                else if (MianViewModel.VM.SelectBleVaule == "Bluetooth")
                {
                    // Example: with "Bluetooth" stored, switching from en-US to italy-IT assigns
                    // the same string. The setter sees no change, so ConnType is not called again.
                    SelectBleVaule = "Bluetooth";
                }
                else if (MianViewModel.VM.SelectBleVaule == "Via cavo")
                {
                    SelectBleVaule = "Via cavo";
                }
                else if (MianViewModel.VM.SelectBleVaule == "Tel")
                {
                    SelectBleVaule = "Via cavo";
                }
                else if (MianViewModel.VM.SelectBleVaule == "Bluetooth")
                {
                    SelectBleVaule = "Bluetooth";
                }
            }



            // Runs on every language change, whatever page is shown, so the user list is queried
            // again with the new resources loaded.
            UserHomeViewModel.VM.QueryUserInfo(1, 20);

            //如果是病患页面
            if (NavigationBarViewModel.VM.Index == 2)
            {
                if (MianViewModel.VM.Amachinetype == 2)
                {
                    HearingAidsViewModel.VM.GetCardDataList();
                    HearingAidsViewModel.VM.GetHearingAid();
                }
                else
                {
                    HearingAidsViewModel.VM.GetCardDataList();
                    HearingAidsViewModel.VM.GetHearingAid();
                }
            }
                
            //验配页面
                if (NavigationBarViewModel.VM.Index == 4)
            {
                // Amachinetype 2 refreshes FineTurningA16ViewModel; any other value refreshes
                // FineTurningViewModel.
                if (MianViewModel.VM.Amachinetype == 2)
                {
                    FineTurningA16ViewModel.VM.Getassistant();
                }
                else
                {
                    FineTurningViewModel.VM.Getassistant();
                }
            }

          

        }

        

        /// <summary>
        /// 蓝牙连接/wifi
        /// </summary>
        public void SelectBle()
        {

            // A null or empty label does nothing. The label is matched only against the current
            // language's two labels, so a label from another language, or unknown text, leaves the
            // link code unchanged. For example, "蓝牙" under en-US matches nothing.
            if (!string.IsNullOrEmpty(SelectBleVaule))
            {
                var _language = LanguageConfiguration.Configuration.SelectedLanguage;

                if (ReferenceEquals(_language, LanguageConfiguration.Configuration.Languages["zh-CN"]))
                {
                    if (SelectBleVaule == "蓝牙")
                    {
                        // The code sent to the BLE service is mirrored in
                        // MianViewModel.VM.SelectBleId so the two stay in step.
                        IBleOperationServices.ConnType(2);
                        MianViewModel.VM.SelectBleId = 2;
                    }
                    else if (SelectBleVaule == "有线")
                    {
                        IBleOperationServices.ConnType(0);
                        MianViewModel.VM.SelectBleId = 0;
                    }
                }
                else if (ReferenceEquals(_language, LanguageConfiguration.Configuration.Languages["en-US"]))
                {
                    if (SelectBleVaule == "Bluetooth")
                    {
                        IBleOperationServices.ConnType(2);
                        MianViewModel.VM.SelectBleId = 2;
                    }
                    else if (SelectBleVaule == "wired")
                    {
                        IBleOperationServices.ConnType(0);
                        MianViewModel.VM.SelectBleId = 0;
                    }
                }
                else if (ReferenceEquals(_language, LanguageConfiguration.Configuration.Languages["italy-IT"]))
                {
                    if (SelectBleVaule == "Bluetooth")
                    {
                        IBleOperationServices.ConnType(2);
                        MianViewModel.VM.SelectBleId = 2;
                    }
                    else if (SelectBleVaule == "Via cavo")
                    {
                        IBleOperationServices.ConnType(0);
                        MianViewModel.VM.SelectBleId = 0;
                    }
                }
                else if (ReferenceEquals(_language, LanguageConfiguration.Configuration.Languages["tur-TR"]))
                {
                    if (SelectBleVaule == "Bluetooth")
                    {
                        IBleOperationServices.ConnType(2);
                        MianViewModel.VM.SelectBleId = 2;
                    }
                    else if (SelectBleVaule == "Tel")
                    {
                        IBleOperationServices.ConnType(0);
                        MianViewModel.VM.SelectBleId = 0;
                    }
                }
            }


        }




       
        /// <summary>
        /// 获取语言列表
        /// </summary>
        public void GetLanguageInfo()
        {
            // Each call builds new LanguageInfo objects, so a SelectVaule restored from
            // MianViewModel.VM is not one of these instances. Ids are copied as the service gives
            // them, and SelectLanguage treats anything outside 0 to 3 as 0. A null list makes the
            // loop throw.
            List<LanguageModel> LanguageModeList = IAlgorithmServices.GetLanguageInfo();

            languageInfos = new ObservableCollection<LanguageInfo>();

            foreach (var item in LanguageModeList)
            {
                LanguageInfo _LanguageInfo = new LanguageInfo();

                _LanguageInfo.Id = item.languageId;

                _LanguageInfo.Name = item.languageName;

                languageInfos.Add(_LanguageInfo);
            }
        }









    }


}
