/*
 * Backs the device-selection step of a patient session. On construction it loads the model
 * catalogue for the current language into per-series lists and reloads any devices already saved
 * for this patient and session. It then sets selectEar, whose setter switches four visibility
 * flags between choosing and showing each ear. The clinician picks models through a modal chooser
 * and connects them through a modal Bluetooth window, and the three navigation commands save the
 * pairing through IPatientInfoServices before moving the navigation bar index. Selections,
 * connection flags, scan results and session ids live on the shared MianViewModel.VM, and ear code
 * 0 means right and 1 means left throughout.
 */
using CommunityToolkit.Mvvm.Input;
using NorriRen.Desk.Core.Common;
using NorriRen.Net.Model.ViewModels.DTO;
using NorriRen.Net.Model.ViewModels.OVERALL;
using NorriRen.Region.IServices.Data;
using NorriRen.Region.Services.Data;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using NorriRen.Desk.Core.Views;
using NorriRen.Desk.Core.Views.Ble;
using Growl = HandyControl.Controls.Growl;
namespace NorriRen.Desk.Core.ViewModels
{
    public partial class HearingAidsViewModel : ViewModelBase
    {

        /// <summary>
        /// Resolved once from the application host when the view model is built; if the host is not
        /// up yet this stays null and every load and save below throws.
        /// </summary>
        protected readonly IPatientInfoServices IPatientInfoServices = App.Current._host?.Services.GetService<IPatientInfoServices>();

        /// <summary>
        /// Receives the full catalogue returned by GetCardDataList; the per-series lists below are
        /// filtered from that same result.
        /// </summary>
        IList<conf_modelInfoDto> _dataList = null;
        IList<conf_modelInfoDto> _h01dataList = null;
        IList<conf_modelInfoDto> _a16dataList = null;
        IList<conf_modelInfoDto> _d18dataList = null;
        IList<conf_modelInfoDto> _XlinedataList = null;
        IList<conf_modelInfoDto> _Sonus7EdataList = null;
        IList<conf_modelInfoDto> _AlitusdataList = null;
        conf_modelInfoDto _selectItemleft;
        /// <summary>
        /// Starts as an empty object rather than null, so the right-ear check in ConnectionCommand
        /// passes until GetHearingAid replaces it or DeleterightAid clears it.
        /// </summary>
        conf_modelInfoDto _selectItemright = new conf_modelInfoDto();
        /// <summary>
        /// Set to the most recently constructed instance; the commands and delete actions read the
        /// selections through it rather than through this.
        /// </summary>
        public static HearingAidsViewModel VM { get; private set; }
        /// <summary>
        /// Model handed to the selection dialog: SeletehearingAids sets it immediately before
        /// opening SelectHearingAids.
        /// </summary>
        public static conf_modelInfoDto selectItemhearingaids { get; private set; }
        public HearingAidsViewModel()
        {
            // Runs before VM is assigned and fills the per-series lists as a side effect, so
            // nothing it calls may rely on the static VM yet.
            _dataList = GetCardDataList();
            VM = this;
            // Assigning through the property runs selectedAids and shows both choosing panels;
            // GetHearingAid below overrides this when saved devices exist.
            selectEar = 0;
            GetHearingAid();

            // Replaces the shared scan results for both ears with new objects after the saved
            // selections are loaded; SaveOrUpdate reads the MACs from these objects.
            MianViewModel.VM.Ble_left = new ScanBleModelDto();
            MianViewModel.VM.Ble_right = new ScanBleModelDto();
           
        }
        int _selectEar = 0;

        /// <summary>
        /// A new command object is built on every read. It checks this view model's selections,
        /// while ConnectionBle then checks the copies on MianViewModel.VM, so at least one ear must
        /// be selected in both places before the Bluetooth window opens.
        /// </summary>
        public ICommand ConnectionCommand
        {
            get => new DelegateCommand((obj) =>
            {
                if (VM.selectItemright != null || VM.selectItemleft != null)
                {
                    ConnectionBle();
                }
                else
                {

         // Localized text is looked up in the third merged resource dictionary, keyed by the
         // English sentence; the index depends on the order in which the dictionaries are merged.
         var key = App.Current.Resources.MergedDictionaries[2]["Please select the corresponding hearing aid on the left side"];
                    Growl.Info(key.ToString(), "");
                }

            });

        }
        public IList<conf_modelInfoDto> DataList
        {
            get { return _dataList; }
            set { _dataList = value; OnPropertyChanged("DataList"); }
        }
        public IList<conf_modelInfoDto> H01dataList
        {
            get { return _h01dataList; }
            set { _h01dataList = value; OnPropertyChanged("H01dataList"); }
        }
        public IList<conf_modelInfoDto> A16dataList
        {
            get { return _a16dataList; }
            set { _a16dataList = value; OnPropertyChanged("A16dataList"); }
        }
        public IList<conf_modelInfoDto> D18dataList
        {
            get { return _d18dataList; }
            set { _d18dataList = value; OnPropertyChanged("D18dataList"); }
        }
        public IList<conf_modelInfoDto> XlinedataList
        {
            get { return _XlinedataList; }
            set { _XlinedataList = value; OnPropertyChanged("XlinedataList"); }
        }
        public IList<conf_modelInfoDto> Sonus7EdataList
        {
            get { return _Sonus7EdataList; }
            set { _Sonus7EdataList = value; OnPropertyChanged("Sonus7EdataList"); }
        }
        public IList<conf_modelInfoDto> AlitusdataList
        {
            get { return _AlitusdataList; }
            set { _AlitusdataList = value; OnPropertyChanged("AlitusdataList"); }
        }

        public conf_modelInfoDto selectItemleft
        {
            get { return _selectItemleft; }
            set
            {
                _selectItemleft = value;
                OnPropertyChanged("selectItemleft");

            }
        }
        public conf_modelInfoDto selectItemright
        {
            get { return _selectItemright; }
            set
            {
                _selectItemright = value;
                OnPropertyChanged("selectItemright");

            }
        }
        /// <summary>
        /// Encodes which ears already have a model: 0 none, 1 both, 2 right only (ear 0), 3 left
        /// only. The setter immediately recomputes the four visibility flags.
        /// </summary>
        public int selectEar
        {
            get { return _selectEar; }
            set
            {
                _selectEar = value;
                OnPropertyChanged("selectEar");
                selectedAids();

            }
        }

        /// <summary>
        /// The Left* pair follows the right-ear slot and the Right* pair the left-ear slot:
        /// selectEar 2 (right only) shows LeftVisibilityinfo, and DeleterightAid reopens
        /// LeftVisibility.
        /// </summary>
        public Visibility _leftVisibility;
        public Visibility LeftVisibility
        {
            get { return _leftVisibility; }
            set { _leftVisibility = value; OnPropertyChanged("LeftVisibility"); }
        }

        public Visibility _rightVisibility;
        public Visibility RightVisibility
        {
            get { return _rightVisibility; }
            set { _rightVisibility = value; OnPropertyChanged("RightVisibility"); }
        }

        public Visibility _leftVisibilityinfo;
        public Visibility LeftVisibilityinfo
        {
            get { return _leftVisibilityinfo; }
            set { _leftVisibilityinfo = value; OnPropertyChanged("LeftVisibilityinfo"); }
        }

        public Visibility _rightVisibilityinfo;
        public Visibility RightVisibilityinfo
        {
            get { return _rightVisibilityinfo; }
            set { _rightVisibilityinfo = value; OnPropertyChanged("RightVisibilityinfo"); }
        }

        /// <summary>
        /// Forward step: needs at least one ear connected and its device info loaded on
        /// MianViewModel.VM. The two checks cover the ASP info models and their A16 counterparts;
        /// when both kinds are present, the save, the state-3 update and the navigation run twice.
        /// When an ear is connected but neither kind is present, nothing happens.
        /// </summary>
        [RelayCommand]
        public void SaveAndNextSep()
        {
            if (MianViewModel.VM.Overall_BleConn_Isleft == true || MianViewModel.VM.Overall_BleConn_Isright == true)
            {
                if (MianViewModel.VM.ASPinfoModel_right != null || MianViewModel.VM.ASPinfoModel_left != null)
                {
                    // SaveOrUpdate can return early with a prompt when no MAC is known, yet the
                    // state update and navigation below still run.
                    SaveOrUpdate(true);
                    IPatientInfoServices.UpdateSessionState(MianViewModel.VM.Overall_Session.sessionId, 3);
                    NavigationBarViewModel.VM.Index = 3;
                }
                if (MianViewModel.VM.ASPinfoModel_left_A16 != null || MianViewModel.VM.ASPinfoModel_right_A16 != null)
                {
                    SaveOrUpdate(true);
                    IPatientInfoServices.UpdateSessionState(MianViewModel.VM.Overall_Session.sessionId, 3);
                    NavigationBarViewModel.VM.Index = 3;
                }
            }
            else
            {
                var key = App.Current.Resources.MergedDictionaries[2]["Please connect Bluetooth"];
                Growl.Info(key.ToString(), "");
            }

        }

        /// <summary>
        /// Back step: saves only when an ear is connected, records session state 2 and moves the
        /// navigation bar to index 1; without a connection it only navigates.
        /// </summary>
        [RelayCommand]
        public void SaveAndLastSep()
        {
            if (MianViewModel.VM.Overall_BleConn_Isleft == true || MianViewModel.VM.Overall_BleConn_Isright == true)
            {
                // On a first save SaveOrUpdate sets Index to 3 and switches
                // MianViewModel.VM.Source to the pre-fitting view; the assignment below then puts
                // Index back to 1, which loads the audiogram view again.
                SaveOrUpdate(false);
                IPatientInfoServices.UpdateSessionState(MianViewModel.VM.Overall_Session.sessionId, 2);
                NavigationBarViewModel.VM.Index = 1;
            }
            else
            {
                NavigationBarViewModel.VM.Index = 1;
            }


        }


        /// <summary>
        /// Close: same save rule as the back step, but ends on navigation index 0.
        /// </summary>
        [RelayCommand]
        public void SaveAndClose()
        {
            if (MianViewModel.VM.Overall_BleConn_Isleft == true || MianViewModel.VM.Overall_BleConn_Isright == true)

            {
                SaveOrUpdate(false);
                IPatientInfoServices.UpdateSessionState(MianViewModel.VM.Overall_Session.sessionId, 2);
                NavigationBarViewModel.VM.Index = 0;
            }
            else
            {
                NavigationBarViewModel.VM.Index = 0;
            }
        }
        /// <summary>
        /// Clears the right-ear choice, reopens its choosing panel and marks that ear disconnected;
        /// Ble_right is emptied too, so SaveOrUpdate no longer lists that ear; the shared
        /// overall_selectItemright is left unchanged.
        /// </summary>
        [RelayCommand]
        public void DeleterightAid()
        {
            VM.selectItemright = null;
            MianViewModel.VM.Ble_right = new ScanBleModelDto();

            LeftVisibility = Visibility.Visible;
            LeftVisibilityinfo = Visibility.Hidden;
            MianViewModel.VM.Overall_BleConn_Isright = false;
        }
        /// <summary>
        /// Mirror of DeleterightAid for the left ear, using the Right* visibility pair.
        /// </summary>
        [RelayCommand]
        public void DeleteleftAid()
        {
            VM.selectItemleft = null;
            MianViewModel.VM.Ble_left = new ScanBleModelDto();

            RightVisibility = Visibility.Visible;
            RightVisibilityinfo = Visibility.Hidden;
            MianViewModel.VM.Overall_BleConn_Isleft = false;


        }





        /// <summary>
        /// Builds one row per ear that has a scanned MAC: left as ear 1, right as ear 0, with the
        /// MAC as aid and the ids copied from that ear's current selection. A selection must exist
        /// for every ear with a MAC, because its fields are read directly. isnext only decides
        /// whether an empty list is rejected with a prompt; with isnext false an empty list is
        /// still passed to UpdateHearAids.
        /// </summary>
        public void SaveOrUpdate(bool isnext)
        {

            try
            {
                List<conf_modelInfoDto> _listed = new List<conf_modelInfoDto>();
                if (MianViewModel.VM.Ble_left.mac != null)
                {
                    conf_modelInfoDto _conf_modelInfoDtoleft = new conf_modelInfoDto();
                    _conf_modelInfoDtoleft.ear = 1;
                    _conf_modelInfoDtoleft.aid = MianViewModel.VM.Ble_left.mac;
                    _conf_modelInfoDtoleft.infoId = this.selectItemleft.infoId;
                    _conf_modelInfoDtoleft.sessionId = this.selectItemleft.sessionId;
                    _conf_modelInfoDtoleft.modelId = this.selectItemleft.modelId;
                    _listed.Add(_conf_modelInfoDtoleft);
                }
                //左右耳
                if (MianViewModel.VM.Ble_right.mac != null)
                {
                    conf_modelInfoDto _conf_modelInfoDtoright = new conf_modelInfoDto();
                    _conf_modelInfoDtoright.ear = 0;
                    _conf_modelInfoDtoright.aid = MianViewModel.VM.Ble_right.mac;
                    _conf_modelInfoDtoright.infoId = this.selectItemright.infoId;
                    _conf_modelInfoDtoright.sessionId = this.selectItemright.sessionId;
                    _conf_modelInfoDtoright.modelId = this.selectItemright.modelId;
                    _listed.Add(_conf_modelInfoDtoright);
                }
                if (isnext == true)
                {
                    if (_listed.Count <= 0)
                    {
                        var key = App.Current.Resources.MergedDictionaries[2]["Please connect Bluetooth"];
                        Growl.Info(key.ToString(), "");
                        return;
                    }
                  
                }

                // When no devices are stored for the session yet, the first save also jumps to
                // navigation index 3 and loads the pre-fitting view.
                if (MianViewModel.VM.Overall_Hearing_Aids.Count>0)
                {
                    //修改
                    IPatientInfoServices.UpdateHearAids(_listed);
                }
                else
                {
                    bool  IsOK =IPatientInfoServices.UpdateHearAids(_listed);
                    NavigationBarViewModel.VM.Index = 3;
                    MianViewModel.VM.Source = NorriRen.Desk.Core.Views.Fitting.PreFitting.ViewPath;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Maps selectEar to the panel flags; values outside 0 to 3 leave the flags as they were.
        /// For example, selectEar 2 keeps the left-ear chooser (RightVisibility) and shows the
        /// right-ear info (LeftVisibilityinfo).
        /// </summary>
        public void selectedAids()
        {
            try
            {
                if (this.selectEar == 0)
                {
                    LeftVisibility = Visibility.Visible;
                    RightVisibility = Visibility.Visible;
                    LeftVisibilityinfo = Visibility.Hidden;
                    RightVisibilityinfo = Visibility.Hidden;
                }
                else if (this.selectEar == 1)
                {
                    LeftVisibility = Visibility.Hidden;
                    RightVisibility = Visibility.Hidden;
                    LeftVisibilityinfo = Visibility.Visible;
                    RightVisibilityinfo = Visibility.Visible;
                }
                else if (this.selectEar == 2)
                {
                    LeftVisibility = Visibility.Hidden;
                    RightVisibility = Visibility.Visible;
                    LeftVisibilityinfo = Visibility.Visible;
                    RightVisibilityinfo = Visibility.Hidden;
                }
                else if (this.selectEar == 3)
                {
                    LeftVisibility = Visibility.Visible;
                    RightVisibility = Visibility.Hidden;
                    LeftVisibilityinfo = Visibility.Hidden;
                    RightVisibilityinfo = Visibility.Visible;
                }
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }
        /// <summary>
        /// Opens the Bluetooth window as a modal dialog over the main window and blocks until it
        /// closes; it refuses only when neither ear has a model in the shared overall selections.
        /// </summary>
        public void ConnectionBle()
        {
            try
            {
                if (MianViewModel.VM.overall_selectItemright == null && MianViewModel.VM.overall_selectItemleft == null)
                {
                    var Keybled = App.Current.Resources.MergedDictionaries[2]["Please select the corresponding hearing aid"];
                    Growl.Info(Keybled.ToString(), "");
                    return;
                }
                Window window = new BleWindows();
                window.Owner = Application.Current.MainWindow;
                window.WindowStartupLocation = WindowStartupLocation.Manual;
                window.ShowDialog();

            }
            catch (Exception ex)
            {

                throw ex;
            }

        }
        /// <summary>
        /// The model is published through the static property before the dialog is constructed,
        /// because the dialog receives no arguments; ShowDialog blocks until the chooser closes.
        /// </summary>
        public void SeletehearingAids(conf_modelInfoDto _conf_modelInfoDto)
        {
            try
            {

                selectItemhearingaids = _conf_modelInfoDto;
                Window newWindow = new SelectHearingAids();
                newWindow.Owner = App.Current.MainWindow;
                newWindow.ShowDialog();
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }


        /// <summary>
        /// Loads the catalogue for the selected language, or for language id 1 when none is
        /// selected. It fills each series list by exact seriesName match and returns the unfiltered
        /// list.
        /// </summary>
        public List<conf_modelInfoDto> GetCardDataList()

        {

            try
            {

                List<conf_modelInfoDto> _list = new List<conf_modelInfoDto>();
                if (MianViewModel.VM.SelectlanguageVaule != null)
                {

                    int LanguageId = MianViewModel.VM.SelectlanguageVaule.Id;
                    _list = IPatientInfoServices.GetconfModelInfo(LanguageId);
                    H01dataList = _list.Where(x => x.seriesName == "H01").ToList();
                    XlinedataList = _list.Where(x => x.seriesName == "Xline").ToList();
                    Sonus7EdataList = _list.Where(x => x.seriesName == "Sonus 7E").ToList();
                    AlitusdataList = _list.Where(x => x.seriesName == "Alitus").ToList();
                    D18dataList = _list.Where(x => x.seriesName == "Pima EQ").ToList();
                    A16dataList = _list.Where(x => x.seriesName == "A16").OrderByDescending(x => x.modelId).ToList();
                    List<conf_modelInfoDto> _copy_A16dataList = _list.Where(x => x.seriesName == "A16").OrderByDescending(x => x.modelId).ToList();
                    // Keeps one entry per modelName: after sorting by modelId descending, an item
                    // survives only if it is the first with its name, so the highest modelId wins.
                    // For example, A16 rows (5, X), (7, X), (6, Y) sort to 7X, 6Y, 5X and leave 7X
                    // and 6Y.
                    A16dataList = _copy_A16dataList.Where((x, i) => _copy_A16dataList.FindIndex(z => z.modelName == x.modelName) == i).ToList();

                }
                else
                {
                    _list = IPatientInfoServices.GetconfModelInfo(1);
                    H01dataList = _list.Where(x => x.seriesName == "H01").ToList();
                    XlinedataList = _list.Where(x => x.seriesName == "Xline").ToList();
                    Sonus7EdataList = _list.Where(x => x.seriesName == "Sonus 7E").ToList();
                    AlitusdataList = _list.Where(x => x.seriesName == "Alitus").ToList();
                    D18dataList = _list.Where(x => x.seriesName == "Pima EQ").ToList();
                    // Same series filtering and A16 de-duplication as above, for the default
                    // language id 1.
                    List<conf_modelInfoDto> _copy_A16dataList = _list.Where(x => x.seriesName == "A16").OrderByDescending(x => x.modelId).ToList();
                    A16dataList = _copy_A16dataList.Where((x, i) => _copy_A16dataList.FindIndex(z => z.modelName == x.modelName) == i).ToList();
                }


                return _list;
            }
            catch (Exception ex)
            {

                throw ex;
            }

        }

        /// <summary>
        /// Reloads the devices already stored for this patient and session and restores both the
        /// local and the shared selections from them.
        /// </summary>
        public void GetHearingAid()
        {

            try
            {
                int LanguageId = 1;
                if (MianViewModel.VM.SelectlanguageVaule != null)
                {
                    LanguageId = MianViewModel.VM.SelectlanguageVaule.Id;
                }
                else
                {
                    LanguageId = 1;
                }
                // overall_Prent and Overall_Session must already be set on MianViewModel.VM, since
                // their ids are read without checks.
                var _list = IPatientInfoServices.GetHearingAid(MianViewModel.VM.overall_Prent.infoId, MianViewModel.VM.Overall_Session.sessionId, LanguageId);
                MianViewModel.VM.Overall_Hearing_Aids = _list.Select(x => new Overall_Hearing_Aid { sessionId = x.sessionId, infoId = x.infoId, ear = x.ear, aid = x.aid, seriesName = x.seriesName, name = x.name, receiver = x.receiver, earplug = x.earplug }).ToList();

                // With no stored devices, the selections and selectEar 0 from the constructor stay
                // in place.
                if (_list.Count<=0)
                {
                    return;
                }
                // Rows with ear 0 fill the right slot and any other value fills the left; with
                // duplicates for one ear the last row wins. The local and shared selections hold
                // the same object, so clearing aid clears it in both, and the MAC used for saving
                // comes from the scan results instead.
                foreach (var item in _list) {
                    if (item.ear == 0)
                    { 
                  
                    
                        selectItemright = item;
                        MianViewModel.VM.overall_selectItemright = item;
                        selectItemright.aid = null;
                    }
                    else
                    {
                        selectItemleft = item;
                        MianViewModel.VM.overall_selectItemleft = item;
                        selectItemleft.aid = null;
                    }
                }
                // Two or more rows count as both ears even if they share an ear code; a single row
                // picks 2 for right or 3 for left.
                if (_list.Count > 1)
                {
                    selectEar = 1;
                }
                else
                {
                    if (_list[0].ear == 0)
                    {
                        selectEar = 2;
                    }
                    else
                    {
                        selectEar = 3;
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        public class CardModel
        {

            public int index { get; set; }
            public string Header { get; set; }
            public string Content { get; set; }
            public string Footer { get; set; }
        }




    }
}
