/*
 * Drives the patient home screen. It loads a page of patients with their sessions and labels each
 * session's stage with localized text. When a patient or session is picked, it loads that
 * session's audiograms and fitted devices into shared state on MianViewModel.VM. Threshold data
 * goes from the service into eight static eleven-slot buffers, one per measure and ear, and is
 * then copied into Overall_Audiogram snapshots. AudioClar runs before every load so that no
 * earlier patient's points remain. Opening a session also moves NavigationBarViewModel.VM.Index to
 * the session's step, and delete actions ask for confirmation first.
 */
using GalaSoft.MvvmLight.Command;
using NorriRen.Desk.Core.Common;
using NorriRen.Desk.Core.Resources;
using NorriRen.Desk.Core.Views;
using NorriRen.Net.Model.Data;
using NorriRen.Net.Model.ViewModels.DTO;
using NorriRen.Net.Model.ViewModels.OVERALL;
using NorriRen.Region.IServices.Data;
using LiveChartsCore;
using LiveChartsCore.Defaults;
using LiveChartsCore.SkiaSharpView;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace NorriRen.Desk.Core.ViewModels
{
    /// <summary>
    /// Every setter in this class stores its value and then calls ViewModelBase.OnPropertyChanged.
    /// Several setters reload data before raising the event, so a bound view hears about the new
    /// value only after the reload has finished. The class reads and writes much shared state on
    /// MianViewModel.VM and NavigationBarViewModel.VM, so the order of its calls matters.
    /// </summary>
    public class UserHomeViewModel : ViewModelBase
    {
        /// <summary>
        /// Service behind every data read and delete in this class: the patient page query, session
        /// creation, audiogram and hearing-aid lookups, and session or patient deletion. Each call
        /// returns its result directly, so all of this work runs on the calling thread.
        /// </summary>
        protected readonly IPatientInfoServices IPatientInfoServices;
        /// <summary>
        /// Static handle to a view model instance that other classes can read as
        /// UserHomeViewModel.VM. Its setter is public, so the code that assigns it last decides
        /// which instance they reach.
        /// </summary>
        public static UserHomeViewModel VM { get; set; }
        private Visibility _visibilityUserState = Visibility.Collapsed;
        /// <summary>
        /// Private visibility flag whose setter, like DataSelect's, reloads audiogram and device
        /// data for DataSelect before raising its change event. Being private, it can only be set
        /// from inside this class.
        /// </summary>
        private Visibility VisibilityUserState
        {
            get { return _visibilityUserState; }
            set
            {
                _visibilityUserState = value;
                GetAudiogramInfo();
                OnPropertyChanged(nameof(VisibilityUserState));
            }
        }
        /// <summary>
        /// Backing field for DataSelect. It is public, so writing it directly skips both the reload
        /// and the change notification that the property setter performs.
        /// </summary>
        public UserInfoResult? _dateSelect;

        /// <summary>
        /// Backing field for DataSelectsom. A direct write to this public field bypasses the reload
        /// in the property setter.
        /// </summary>
        public PatientSessionResultDto? _dateSelectsom;

        /// <summary>
        /// Axis arrays exposed for chart binding. This class never assigns them, so they keep
        /// whatever value other code gives them.
        /// </summary>
        public Axis[] YAxes { get; set; }
        public Axis[] XAxes { get; set; }

        /// <summary>
        /// Selected patient row. Setting it reloads the patient's derived fields, first-session
        /// audiograms and devices through GetAudiogramInfo before the change event fires. Setting
        /// null makes that reload do nothing, so the previous charts and device selections stay on
        /// screen.
        /// </summary>
        public UserInfoResult DataSelect
        {
            get
            {
                return _dateSelect;
            }
            set
            {
                _dateSelect = value;
                // The reload runs before OnPropertyChanged. If the service or a threshold parse
                // throws, the exception leaves the setter, and the change event is never raised
                // even though the field already holds the new value.
                GetAudiogramInfo();
                OnPropertyChanged(nameof(DataSelect));
            }
        }
        /// <summary>
        /// Selected session row. Its setter loads that session's audiograms and devices, as picking
        /// a row in the session grid does; setting null loads nothing.
        /// </summary>
        public PatientSessionResultDto DataSelectsom
        {
            get
            {
                return _dateSelectsom;
            }
            set
            {
                _dateSelectsom = value;
                if (value != null)
                {
                    GetAudiogramInfoById(value.infoId, value.sessionId);
                    GetHearingAid(value.infoId, value.sessionId);
                }
                OnPropertyChanged(nameof(DataSelectsom));
            }
        }
        /// <summary>
        /// Visibility of the left audiogram area. It starts collapsed, and the loaders in this
        /// class only ever set it to Collapsed again after filling a left-ear snapshot.
        /// </summary>
        private Visibility _left_audiogram = Visibility.Collapsed;
        public Visibility LeftAudiogram
        {
            get { return _left_audiogram; }
            set
            {
                _left_audiogram = value;
                OnPropertyChanged(nameof(LeftAudiogram));
            }
        }
        /// <summary>
        /// Right counterpart of LeftAudiogram. It also starts collapsed, and the ear 0 loaders set
        /// it to Collapsed after each right snapshot.
        /// </summary>
        private Visibility _rigth_audiogram = Visibility.Collapsed;
        public Visibility RigthAudiogram
        {
            get { return _rigth_audiogram; }
            set
            {
                _rigth_audiogram = value;
                OnPropertyChanged(nameof(RigthAudiogram));
            }
        }

        /// <summary>
        /// Left device panel visibility. GetHearingAid collapses it at the start of every call and
        /// makes it visible only when the service returns a device whose ear value is not 0.
        /// </summary>
        private Visibility _left_hearingaid = Visibility.Collapsed;
        public Visibility Lefthearingaid
        {
            get { return _left_hearingaid; }
            set
            {
                _left_hearingaid = value;
                OnPropertyChanged(nameof(Lefthearingaid));
            }
        }
        /// <summary>
        /// Right device panel visibility. GetHearingAid makes it visible only for a device whose
        /// ear value is 0; otherwise it stays collapsed after each load.
        /// </summary>
        private Visibility _rigth_hearingaid = Visibility.Collapsed;
        public Visibility Rigthhearingaid
        {
            get { return _rigth_hearingaid; }
            set
            {
                _rigth_hearingaid = value;
                OnPropertyChanged(nameof(Rigthhearingaid));
            }
        }

        /// <summary>
        /// GetAudiogramInfo collapses this panel on every patient selection, and no code in this
        /// class sets it to Visible.
        /// </summary>
        private Visibility _uservisibilty = Visibility.Collapsed;
        public Visibility Uservisibilty
        {
            get { return _uservisibilty; }
            set
            {
                _uservisibilty = value;
                OnPropertyChanged(nameof(Uservisibilty));
            }
        }
        /// <summary>
        /// Series collections for the two ears, exposed for binding. The constructor binds them to
        /// the static buffers, so each load shows in the charts.
        /// </summary>
        public ObservableCollection<ISeries> SeriesLeft { get; set; }

        public ObservableCollection<ISeries> SeriesRight { get; set; }
        /// <summary>
        /// Full result of the last patient query. It is kept so that PageUpdated can cut it into
        /// pages of 10 without calling the service again. It is null until QueryUserInfo has run,
        /// and paging before that makes Skip throw ArgumentNullException.
        /// </summary>
        private List<UserInfoResult> _totalDataList;
        private int _pageIndex;
        /// <summary>
        /// One-based page number that QueryUserInfoCmd passes to the service and that QueryUserInfo
        /// uses for its local slice. A value of 0 or less makes the slice start at the first row,
        /// because LINQ Skip treats a negative count as zero: page 0 gives Skip(-10), which skips
        /// nothing.
        /// </summary>
        public int PageIndex
        {
            get => _pageIndex;
            set
            {
                _pageIndex = value;
                OnPropertyChanged(nameof(PageIndex));
            }
        }

        public int _pageCount;

        /// <summary>
        /// Number of 10-row pages in the last query result, rounded up. For example, 23 patients
        /// give 23 / 10.0 = 2.3, and Ceiling turns that into 3 pages. An empty result gives 0.
        /// </summary>
        public int PageCount
        {
            get => _pageCount;
            set
            {
                _pageCount = value;
                OnPropertyChanged(nameof(PageCount));
            }
        }

        public IList<UserInfoResult> _dateList;
        /// <summary>
        /// Rows for the current page, at most 10, taken from _totalDataList. Each assignment
        /// replaces the whole list and raises one change event, because the List produced by ToList
        /// gives no per-item notifications.
        /// </summary>
        public IList<UserInfoResult> DataList
        {
            get
            {
                return _dateList;
            }
            set
            {
                _dateList = value;
                OnPropertyChanged(nameof(DataList));
            }
        }

        public string _seachstr;
        /// <summary>
        /// Search text passed unchanged to the patient query. Changing it triggers nothing by
        /// itself, so a new search takes effect only when QueryUserInfo runs again.
        /// </summary>
        public string Seachstr
        {
            get
            {
                return _seachstr;
            }
            set
            {
                _seachstr = value;
                OnPropertyChanged(nameof(Seachstr));
            }
        }
        /// <summary>
        /// Eight static threshold buffers, one per measure (ac, bc, mcl, ucl) and ear. Each holds
        /// 11 slots in frequency order: the strings 125, 250, 500, 750, 1000, 1500, 2000, 3000,
        /// 4000, 6000 and 8000 map to slots 0 to 10, and a null slot means no point there. Being
        /// static, the buffers are shared by every instance of this view model, so two loads must
        /// not run interleaved.
        /// </summary>
        private static ObservableCollection<ObservableValue> _observableValuesAcleft = new() { null, null, null, null, null, null, null, null, null, null, null };
        private static ObservableCollection<ObservableValue> _observableValuesBcleft = new() { null, null, null, null, null, null, null, null, null, null, null };
        private static ObservableCollection<ObservableValue> _observableValuesMclleft = new() { null, null, null, null, null, null, null, null, null, null, null };
        private static ObservableCollection<ObservableValue> _observableValuesUclleft = new() { null, null, null, null, null, null, null, null, null, null, null };
        /// <summary>
        /// The right-ear buffers mirror the left ones slot for slot. Records with ear 0 are written
        /// here, and records with ear 1 go to the left buffers above.
        /// </summary>
        private static ObservableCollection<ObservableValue> _observableValuesAcright = new() { null, null, null, null, null, null, null, null, null, null, null };
        private static ObservableCollection<ObservableValue> _observableValuesBcright = new() { null, null, null, null, null, null, null, null, null, null, null };
        private static ObservableCollection<ObservableValue> _observableValuesMclright = new() { null, null, null, null, null, null, null, null, null, null, null };
        private static ObservableCollection<ObservableValue> _observableValuesUclright = new() { null, null, null, null, null, null, null, null, null, null, null };
        conf_modelInfoDto _selectItemleft;
        /// <summary>
        /// Device shown for the left panel. GetHearingAid sets it from a record whose ear is not 0,
        /// or to null when the service returns no devices at all. The setter only stores and
        /// notifies.
        /// </summary>
        public conf_modelInfoDto selectItemleft
        {
            get
            {
                return _selectItemleft;
            }
            set
            {
                _selectItemleft = value;
                OnPropertyChanged(nameof(selectItemleft));
            }
        }
        conf_modelInfoDto _selectItemright;
        /// <summary>
        /// Device for ear 0, set by GetHearingAid. Only the empty-result branch clears it, so it
        /// keeps its last value when a later load returns devices for the other ear only.
        /// </summary>
        public conf_modelInfoDto selectItemright
        {
            get
            {
                return _selectItemright;
            }
            set
            {
                _selectItemright = value;
                OnPropertyChanged(nameof(selectItemright));
            }
        }

        /// <summary>
        /// Takes the patient service from the host, publishes this instance as VM, binds the two
        /// charts to the static buffers and loads the first page.
        /// </summary>
        public UserHomeViewModel()
        {
            IPatientInfoServices = App.Current._host?.Services.GetService<IPatientInfoServices>();
            VM = this;
            SeriesLeft = PublicHelper.AudiogramSeries(_observableValuesAcleft, _observableValuesBcleft, _observableValuesMclleft, _observableValuesUclleft);
            SeriesRight = PublicHelper.AudiogramSeries(_observableValuesAcright, _observableValuesBcright, _observableValuesMclright, _observableValuesUclright);
            PageIndex = 1;
            QueryUserInfo(PageIndex, 20);
        }

        /// <summary>
        /// Each read of this property builds a new RelayCommand around PageUpdated. The command
        /// passes on HandyControl's page-changed event data, whose Info value PageUpdated treats as
        /// a one-based page number.
        /// </summary>
        public RelayCommand<FunctionEventArgs<int>> PageUpdatedCmd
        {
            get => new RelayCommand<FunctionEventArgs<int>>(PageUpdated);
        }

        /// <summary>
        /// Runs a query for the current PageIndex and ignores the command parameter. It passes 20
        /// as the service page size, while the slicing and page count in QueryUserInfo work in
        /// tens.
        /// </summary>
        public ICommand QueryUserInfoCmd
        {
            get => new DelegateCommand(obj =>
            {
                QueryUserInfo(PageIndex, 20);
            });
        }
        /// <summary>
        /// Starts entry of a new patient: AddUserAndSessionClick replaces the shared patient and
        /// session with empty objects and opens the entry view. The command parameter is ignored.
        /// </summary>
        public ICommand AddUserAndSessionCommand
        {
            get => new DelegateCommand(obj =>
            {
                AddUserAndSessionClick();
            });
        }
        /// <summary>
        /// Calls the same AddUserAndSessionClick handler, so it also starts from empty shared
        /// patient and session objects. UpdateUserAndSessionClick, which keeps the patient's ids
        /// and names, is a separate public method and is not reached through this command.
        /// </summary>
        public ICommand UpdateUserAndSessionCommand
        {
            get => new DelegateCommand(obj =>
            {
                AddUserAndSessionClick();
            });
        }
        /// <summary>
        /// Reloads audiogram and device data for the first session of DataSelect. It takes no
        /// parameter, so the session row that was clicked does not change what is loaded.
        /// </summary>
        public RelayCommand sessionResultSelect
        {
            get => new RelayCommand(GetAudiogramInfo);
        }

        /// <summary>
        /// Cuts the cached query result to the page chosen in the pager, with no new service call.
        /// Page 3 skips (3 - 1) * 10 = 20 rows and takes up to 10, so a 23-row result shows rows 21
        /// to 23. A page past the end gives an empty list. PageIndex itself is not updated here.
        /// </summary>
        private void PageUpdated(FunctionEventArgs<int> info)
        {
            try
            {
                DataList = _totalDataList.Skip((info.Info - 1) * 10).Take(10).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Fetches patients for pageNumber and pageSize, filtered by Seachstr, and fills each
        /// session's stage label through StepNameToC. It then caches the whole result and shows the
        /// slice for PageIndex. The slice uses PageIndex, not pageNumber, so the visible page can
        /// differ from the one requested when a caller passes another page number.
        /// </summary>
        public void QueryUserInfo(int pageNumber, int pageSize)
        {
            try
            {
                // StepNameToC labels the rows in place and returns the same list, so the cache
                // holds the labelled rows. A null result from the service would throw inside
                // StepNameToC when it reads Count.
                _totalDataList = StepNameToC(IPatientInfoServices.GetUserPoint(pageNumber, pageSize, Seachstr));
                // With PageIndex 1 this skips 0 rows and takes the first 10; with PageIndex 2 it
                // skips 10 and takes rows 11 to 20.
                DataList = _totalDataList.Skip((this.PageIndex - 1) * 10).Take(10).ToList();
                // The page count is based only on the rows this call returned. For example, 20
                // returned rows give 20 / 10.0 = 2 pages, and 21 rows give 3.
                PageCount = (int)Math.Ceiling((double)(_totalDataList.Count / 10.0));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Opens a patient's first session. It copies the session's ids and step and the patient's
        /// names into MianViewModel.VM, clears the four ASPinfoModel values, and reloads that
        /// session's audiograms into the shared list. It then records the fitted devices and moves
        /// the navigation bar to the session's step. A patient with no sessions leaves all shared
        /// state untouched.
        /// </summary>
        public void Session_Click(UserInfoResult userInfoResult)
        {
            try
            {
                // Only the first entry of the session list is used. The list must not be null,
                // because reading Count on a null list throws.
                if (userInfoResult.sessionResultDtoList.Count > 0)
                {
                    // The ids written here are read back from MianViewModel.VM by the audiogram
                    // and device queries below, so this block must come first.
                    MianViewModel.VM.Overall_Session.sessionId = userInfoResult.sessionResultDtoList[0].sessionId;
                    MianViewModel.VM.Overall_Session.step = userInfoResult.sessionResultDtoList[0].step;
                    MianViewModel.VM.Overall_Session.infoId = userInfoResult.infoId;
                    MianViewModel.VM.overall_Prent.infoId = userInfoResult.infoId;
                    MianViewModel.VM.overall_Prent.firstName = userInfoResult.firstName;
                    MianViewModel.VM.overall_Prent.lastName = userInfoResult.lastName;
                    // All four ASPinfoModel values are set to null, so nothing from the previously
                    // opened session stays in the shared view model when the new one loads.
                    MianViewModel.VM.ASPinfoModel_right_A16 = null;
                    MianViewModel.VM.ASPinfoModel_right = null;
                    MianViewModel.VM.ASPinfoModel_left_A16 = null;
                    MianViewModel.VM.ASPinfoModel_left = null;
                    // GetAudiogramInfoById clears the static buffers and
                    // MianViewModel.VM.Overall_Audiogram before loading, so afterwards the shared
                    // list holds only this session's ear records.
                    GetAudiogramInfoById(MianViewModel.VM.overall_Prent.infoId, MianViewModel.VM.Overall_Session.sessionId);
                    // Language id for the device query: the selected language's Id when one is
                    // chosen, otherwise 1.
                    int lanugageid = 1;
                    if (MianViewModel.VM.SelectlanguageVaule != null)
                    {
                        lanugageid = (int)MianViewModel.VM.SelectlanguageVaule.Id;
                    }
                    else
                    {
                        lanugageid = 1;
                    }
                    // Device records come back tagged by ear. Here ear 0 goes to
                    // overall_selectItemright and any other value to overall_selectItemleft. When
                    // several records share an ear the last one wins. GetHearingAid below empties
                    // both slots and fills them again, so an ear with no record ends empty.
                    var conf_modelInfoDtos1 = IPatientInfoServices.GetHearingAid(MianViewModel.VM.overall_Prent.infoId, MianViewModel.VM.Overall_Session.sessionId, lanugageid);

                    foreach (var item in conf_modelInfoDtos1)
                    {
                        if (item.ear == 0)
                        {
                            MianViewModel.VM.overall_selectItemright = item;

                        }
                        else
                        {
                            MianViewModel.VM.overall_selectItemleft = item;
                        }
                    }
                    // Sets Amachinetype from the aids' series, so the steps open the pages for them.
                    GetHearingAid(MianViewModel.VM.overall_Prent.infoId, MianViewModel.VM.Overall_Session.sessionId);
                    // Maps the session step to the navigation bar index. Step 0 gives -1, and
                    // steps 1 to 5 give the same number, so step 3 gives index 3. Any other step
                    // leaves the index unchanged.
                    switch (MianViewModel.VM.Overall_Session.step)
                    {
                        case 0:

                            NavigationBarViewModel.VM.Index = -1;

                            break;
                        case 1:

                            NavigationBarViewModel.VM.Index = 1;
                            break;
                        case 2:

                            NavigationBarViewModel.VM.Index = 2;

                            break;
                        case 3:

                            NavigationBarViewModel.VM.Index = 3;
                            break;
                        case 4:

                            NavigationBarViewModel.VM.Index = 4;

                            break;
                        case 5:

                            NavigationBarViewModel.VM.Index = 5;
                            break;

                    }

                }


            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Opens one specific session row rather than a patient's first session. It follows the
        /// same order as Session_Click but copies only ids and step, so the names in overall_Prent
        /// keep their earlier values.
        /// </summary>
        public void Session_son_Click(PatientSessionResultDto patientSessionResultDto)
        {

            try
            {
                // These ids must be set before the loads below, which read them back from
                // MianViewModel.VM.
                MianViewModel.VM.Overall_Session.sessionId = patientSessionResultDto.sessionId;
                MianViewModel.VM.Overall_Session.step = patientSessionResultDto.step;
                MianViewModel.VM.Overall_Session.infoId = patientSessionResultDto.infoId;
                MianViewModel.VM.overall_Prent.infoId = patientSessionResultDto.infoId;
                // Clears the same four ASPinfoModel values as Session_Click. Each is set to null
                // on its own, so the left-then-right order has no effect.
                MianViewModel.VM.ASPinfoModel_left_A16 = null;
                MianViewModel.VM.ASPinfoModel_left = null;
                MianViewModel.VM.ASPinfoModel_right_A16 = null;
                MianViewModel.VM.ASPinfoModel_right = null;
                // Audiogram reload for the chosen session. It replaces the content of the shared
                // Overall_Audiogram list and the static buffers.
                GetAudiogramInfoById(MianViewModel.VM.overall_Prent.infoId, MianViewModel.VM.Overall_Session.sessionId);
                // Same language fallback as in Session_Click: with no selected language, the
                // device query uses id 1.
                int lanugageid = 1;
                if (MianViewModel.VM.SelectlanguageVaule != null)
                {
                    lanugageid = (int)MianViewModel.VM.SelectlanguageVaule.Id;
                }
                else
                {
                    lanugageid = 1;
                }
                // Only the shared overall device fields are updated here; GetHearingAid below also
                // sets this view model's panel visibilities and selectItem properties.
                var conf_modelInfoDtos1 = IPatientInfoServices.GetHearingAid(MianViewModel.VM.overall_Prent.infoId, MianViewModel.VM.Overall_Session.sessionId, lanugageid);

                // Ear 0 goes to the right device slot and any other ear value to the left one. A
                // second record for the same ear overwrites the first.
                foreach (var item in conf_modelInfoDtos1)
                {
                    if (item.ear == 0)
                    {
                        MianViewModel.VM.overall_selectItemright = item;

                    }
                    else
                    {
                        MianViewModel.VM.overall_selectItemleft = item;
                    }
                }
                // Sets Amachinetype from the aids' series, so the steps open the pages for them.
                GetHearingAid(MianViewModel.VM.overall_Prent.infoId, MianViewModel.VM.Overall_Session.sessionId);
                // Step 0 sends the navigation bar to index -1, and steps 1 to 5 select the
                // matching index. A step outside that range, say 7, leaves the bar where it was.
                switch (MianViewModel.VM.Overall_Session.step)
                {
                    case 0:

                        NavigationBarViewModel.VM.Index = -1;

                        break;
                    case 1:

                        NavigationBarViewModel.VM.Index = 1;
                        break;
                    case 2:

                        NavigationBarViewModel.VM.Index = 2;

                        break;
                    case 3:

                        NavigationBarViewModel.VM.Index = 3;
                        break;
                    case 4:

                        NavigationBarViewModel.VM.Index = 4;

                        break;
                    case 5:

                        NavigationBarViewModel.VM.Index = 5;
                        break;

                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Prepares the entry view for an existing patient. It copies the patient's id and names
        /// into the shared patient object and switches the shell source to that view. The shared
        /// session object is left unchanged, unlike AddUserAndSessionClick, which replaces both.
        /// </summary>
        public void UpdateUserAndSessionClick(UserInfoResult userInfoResult)
        {
            try
            {
                MianViewModel.VM.overall_Prent.infoId = userInfoResult.infoId;
                MianViewModel.VM.overall_Prent.firstName = userInfoResult.firstName;
                MianViewModel.VM.overall_Prent.lastName = userInfoResult.lastName;
                // Source is assigned last, so the patient fields are already in place when the new
                // view path is published.
                MianViewModel.VM.Source = AddUserAndSession.ViewPath;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Creates a new session for an existing patient and goes to the audiogram view. A new
        /// Overall_Session replaces the shared one before the service call. If AddSessionInfo
        /// throws, the shared session therefore stays empty with no id, while the patient fields
        /// already hold this patient.
        /// </summary>
        public void AddSessionClick(UserInfoResult userInfoResult)
        {
            try
            {
                MianViewModel.VM.overall_Prent.infoId = userInfoResult.infoId;
                MianViewModel.VM.overall_Prent.firstName = userInfoResult.firstName;
                MianViewModel.VM.overall_Prent.lastName = userInfoResult.lastName;
                MianViewModel.VM.Overall_Session = new Overall_Session();

                // The service creates the session for this patient and returns an object whose
                // sessionId becomes the shared session's id.
                var patientInfos = IPatientInfoServices.AddSessionInfo(MianViewModel.VM.overall_Prent.infoId);
                MianViewModel.VM.Overall_Session.sessionId = (long)patientInfos.sessionId;
                MianViewModel.VM.Overall_Session.infoId = MianViewModel.VM.overall_Prent.infoId;
                // A new session starts at step 1. Only the view source changes here; the
                // navigation bar index is not touched.
                MianViewModel.VM.Overall_Session.step = 1;
                MianViewModel.VM.Source = Audiogram.ViewPath;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Begins a brand-new patient: it replaces the shared patient and session with new empty
        /// objects and then switches to the entry view. Code that still holds the old objects keeps
        /// them, while MianViewModel.VM points at the new ones.
        /// </summary>
        private void AddUserAndSessionClick()
        {
            try
            {
                MianViewModel.VM.overall_Prent = new Overall_Prent();
                MianViewModel.VM.Overall_Session = new Overall_Session();
                MianViewModel.VM.Source = AddUserAndSession.ViewPath;
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Refreshes everything shown for the selected patient: display name, age, gender text,
        /// audiogram buffers and snapshots for the first session, and the fitted devices. With
        /// DataSelect null it does nothing. Buffers and the shared list are cleared before any
        /// record is read, so a patient without audiogram data shows empty charts rather than the
        /// previous patient's.
        /// </summary>
        public void GetAudiogramInfo()
        {
            try
            {
                if (DataSelect != null)
                {
                    // First and last names are joined with no separator, so first name X and last
                    // name Y show as XY.
                    NavigationBarViewModel.VM.Name = DataSelect.firstName + DataSelect.lastName;
                    // Age is the time since the birthday divided by an average year of 365.25
                    // days, truncated. For example, 7305 days give exactly 20, while 7304 days
                    // give 19.997, which the int cast cuts to 19. The birthday goes through
                    // Convert.ToDateTime, so a string that is not a date throws FormatException.
                    TimeSpan diff = DateTime.Now - Convert.ToDateTime(DataSelect.birthday);
                    DataSelect.Age = (int)(diff.TotalDays / 365.25); // 考虑了闰年


                    // The gender texts come from the third merged resource dictionary. At least
                    // three merged dictionaries must exist, and the keys must be present, because
                    // a missing key returns null and ToString then throws.
                    ResourceDictionary dict = Application.Current.Resources.MergedDictionaries[2];
                    string girl = dict["Girl"].ToString();
                    string Man = dict["Man"].ToString();
                    string gel = dict["Gel"].ToString();
                    // Gender code 1 selects the Man text, 2 the Girl text, and any other value,
                    // including 0, the Gel text.
                    DataSelect.ganderStr = DataSelect.gender == 1 ? Man : DataSelect.gender == 2 ? girl : gel;

                    Uservisibilty = Visibility.Collapsed;
                    // Clearing all 88 slots first keeps an earlier patient's values out of any ear
                    // or frequency this patient's records leave out. Each cleared slot raises its
                    // own Replace notification on its collection.
                    AudioClar();
                    // The shared audiogram list is emptied before loading, so it ends with one
                    // snapshot per returned ear record, or none.
                    MianViewModel.VM.Overall_Audiogram.Clear();
                    // Only the first session in the patient's list is loaded. A patient with no
                    // sessions keeps empty buffers and skips the device refresh, so the device
                    // panels and selections keep their last values.
                    if (DataSelect.sessionResultDtoList.Count > 0)
                    {
                        if (DataSelect.sessionResultDtoList[0] != null)
                        {
                            // The service returns a list of records for that patient and session.
                            // Each record carries an ear code and ac, bc, mcl and ucl lists of
                            // frequency and value strings.
                            List<SessionAudiogramInfoModel> sessionAudiogramInfoModels = IPatientInfoServices.GetAudiogramInfoResuults(DataSelect.infoId, DataSelect.sessionResultDtoList[0].sessionId);
                            // When no records come back, every slot of all eight buffers is set to
                            // null, so both ears stay blank and no snapshot is added.
                            if (sessionAudiogramInfoModels.Count > 0)
                            { }
                            else
                            {
                                _observableValuesAcright[0] = null;
                                _observableValuesAcright[1] = null;
                                _observableValuesAcright[2] = null;
                                _observableValuesAcright[3] = null;
                                _observableValuesAcright[4] = null;
                                _observableValuesAcright[5] = null;
                                _observableValuesAcright[6] = null;
                                _observableValuesAcright[7] = null;
                                _observableValuesAcright[8] = null;
                                _observableValuesAcright[9] = null;
                                _observableValuesAcright[10] = null;
                                _observableValuesBcright[0] = null;
                                _observableValuesBcright[1] = null;
                                _observableValuesBcright[2] = null;
                                _observableValuesBcright[3] = null;
                                _observableValuesBcright[4] = null;
                                _observableValuesBcright[5] = null;
                                _observableValuesBcright[6] = null;
                                _observableValuesBcright[7] = null;
                                _observableValuesBcright[8] = null;
                                _observableValuesBcright[9] = null;
                                _observableValuesBcright[10] = null;
                                _observableValuesMclright[0] = null;
                                _observableValuesMclright[1] = null;
                                _observableValuesMclright[2] = null;
                                _observableValuesMclright[3] = null;
                                _observableValuesMclright[4] = null;
                                _observableValuesMclright[5] = null;
                                _observableValuesMclright[6] = null;
                                _observableValuesMclright[7] = null;
                                _observableValuesMclright[8] = null;
                                _observableValuesMclright[9] = null;
                                _observableValuesMclright[10] = null;
                                _observableValuesUclright[0] = null;
                                _observableValuesUclright[1] = null;
                                _observableValuesUclright[2] = null;
                                _observableValuesUclright[3] = null;
                                _observableValuesUclright[4] = null;
                                _observableValuesUclright[5] = null;
                                _observableValuesUclright[6] = null;
                                _observableValuesUclright[7] = null;
                                _observableValuesUclright[8] = null;
                                _observableValuesUclright[9] = null;
                                _observableValuesUclright[10] = null;

                                _observableValuesAcleft[0] = null;
                                _observableValuesAcleft[1] = null;
                                _observableValuesAcleft[2] = null;
                                _observableValuesAcleft[3] = null;
                                _observableValuesAcleft[4] = null;
                                _observableValuesAcleft[5] = null;
                                _observableValuesAcleft[6] = null;
                                _observableValuesAcleft[7] = null;
                                _observableValuesAcleft[8] = null;
                                _observableValuesAcleft[9] = null;
                                _observableValuesAcleft[10] = null;
                                _observableValuesBcleft[0] = null;
                                _observableValuesBcleft[1] = null;
                                _observableValuesBcleft[2] = null;
                                _observableValuesBcleft[3] = null;
                                _observableValuesBcleft[4] = null;
                                _observableValuesBcleft[5] = null;
                                _observableValuesBcleft[6] = null;
                                _observableValuesBcleft[7] = null;
                                _observableValuesBcleft[8] = null;
                                _observableValuesBcleft[9] = null;
                                _observableValuesBcleft[10] = null;
                                _observableValuesMclleft[0] = null;
                                _observableValuesMclleft[1] = null;
                                _observableValuesMclleft[2] = null;
                                _observableValuesMclleft[3] = null;
                                _observableValuesMclleft[4] = null;
                                _observableValuesMclleft[5] = null;
                                _observableValuesMclleft[6] = null;
                                _observableValuesMclleft[7] = null;
                                _observableValuesMclleft[8] = null;
                                _observableValuesMclleft[9] = null;
                                _observableValuesMclleft[10] = null;
                                _observableValuesUclleft[0] = null;
                                _observableValuesUclleft[1] = null;
                                _observableValuesUclleft[2] = null;
                                _observableValuesUclleft[3] = null;
                                _observableValuesUclleft[4] = null;
                                _observableValuesUclleft[5] = null;
                                _observableValuesUclleft[6] = null;
                                _observableValuesUclleft[7] = null;
                                _observableValuesUclleft[8] = null;
                                _observableValuesUclleft[9] = null;
                                _observableValuesUclleft[10] = null;
                            }

                            // Each record fills the buffers for its ear and then copies them into
                            // a new Overall_Audiogram. If two records share an ear, the second
                            // overwrites only the slots it names, and both snapshots are added.
                            foreach (var item in sessionAudiogramInfoModels)
                            {
                                // Records with ear 1 fill the left buffers, and the block after
                                // this one handles ear 0. A record with any other ear value is
                                // skipped entirely.
                                if (item.ear == 1)
                                {
                                    // Each point is matched by exact string comparison on its
                                    // frequency, so a point whose frequency is not one of the
                                    // eleven strings below, such as "1k" or "1000.0", is ignored.
                                    // When the same frequency appears twice, the later point wins.
                                    foreach (var item1 in item.ac)
                                    {
                                        if (item1.frequency == "125")
                                        {

                                            if (item1.value == null || item1.value == "")
                                            {
                                                _observableValuesAcleft[0] = null;

                                            }

                                            else
                                            {
                                                // A value of "35" becomes an ObservableValue of 35.0
                                                // in slot 0. The parse uses the current culture, so
                                                // the decimal separator it expects depends on the
                                                // machine's regional settings.
                                                _observableValuesAcleft[0] = new ObservableValue(Convert.ToDouble(item1.value));

                                            }
                                        }
                                        // Slot 1 holds the 250 point. The same pattern continues
                                        // with rising slot numbers up to 8000 in slot 10.
                                        if (item1.frequency == "250")
                                        {
                                            if (item1.value == null || item1.value == "")
                                            {
                                                _observableValuesAcleft[1] = null;

                                            }
                                            else
                                            {
                                                _observableValuesAcleft[1] = new ObservableValue(Convert.ToDouble(item1.value));

                                            }
                                        }
                                        if (item1.frequency == "500")
                                        {
                                            if (item1.value == null || item1.value == "")
                                            {
                                                _observableValuesAcleft[2] = null;

                                            }
                                            else
                                            {
                                                _observableValuesAcleft[2] = new ObservableValue(Convert.ToDouble(item1.value));

                                            }
                                        }
                                        // The 750 point goes to slot 3, between 500 in slot 2 and
                                        // 1000 in slot 4. A record without it leaves slot 3 null,
                                        // so there is no point at that position.
                                        if (item1.frequency == "750")
                                        {
                                            if (item1.value == null || item1.value == "")
                                            {
                                                _observableValuesAcleft[3] = null;

                                            }
                                            else
                                            {
                                                _observableValuesAcleft[3] = new ObservableValue(Convert.ToDouble(item1.value));

                                            }
                                        }
                                        if (item1.frequency == "1000")
                                        {
                                            if (item1.value == null || item1.value == "")
                                            {
                                                _observableValuesAcleft[4] = null;

                                            }
                                            else
                                            {
                                                _observableValuesAcleft[4] = new ObservableValue(Convert.ToDouble(item1.value));

                                            }
                                        }
                                        // The 1500 point uses slot 5. Like 750, it is an
                                        // in-between frequency that keeps its own slot, so later
                                        // slots do not shift when it is missing.
                                        if (item1.frequency == "1500")
                                        {
                                            if (item1.value == null || item1.value == "")
                                            {
                                                _observableValuesAcleft[5] = null;

                                            }
                                            else
                                            {
                                                _observableValuesAcleft[5] = new ObservableValue(Convert.ToDouble(item1.value));

                                            }
                                        }
                                        if (item1.frequency == "2000")
                                        {
                                            if (item1.value == null || item1.value == "")
                                            {
                                                _observableValuesAcleft[6] = null;

                                            }
                                            else
                                            {
                                                _observableValuesAcleft[6] = new ObservableValue(Convert.ToDouble(item1.value));

                                            }
                                        }
                                        if (item1.frequency == "3000")
                                        {
                                            if (item1.value == null || item1.value == "")
                                            {
                                                _observableValuesAcleft[7] = null;

                                            }
                                            else
                                            {
                                                _observableValuesAcleft[7] = new ObservableValue(Convert.ToDouble(item1.value));

                                            }
                                        }
                                        if (item1.frequency == "4000")
                                        {
                                            if (item1.value == null || item1.value == "")
                                            {
                                                _observableValuesAcleft[8] = null;

                                            }
                                            else
                                            {
                                                _observableValuesAcleft[8] = new ObservableValue(Convert.ToDouble(item1.value));

                                            }
                                        }
                                        // The 6000 point goes to slot 9, between 4000 in slot 8
                                        // and 8000 in slot 10.
                                        if (item1.frequency == "6000")
                                        {
                                            if (item1.value == null || item1.value == "")
                                            {
                                                _observableValuesAcleft[9] = null;

                                            }
                                            else
                                            {
                                                _observableValuesAcleft[9] = new ObservableValue(Convert.ToDouble(item1.value));

                                            }
                                        }
                                        // 8000 uses slot 10, the highest valid index, because each
                                        // buffer was created with exactly 11 elements.
                                        if (item1.frequency == "8000")
                                        {
                                            if (item1.value == null || item1.value == "")
                                            {
                                                _observableValuesAcleft[10] = null;

                                            }
                                            else
                                            {
                                                _observableValuesAcleft[10] = new ObservableValue(Convert.ToDouble(item1.value));

                                            }
                                        }
                                    }
                                    // Bone values for the left ear use the same eleven frequency
                                    // strings and slot order as the ac loop above.
                                    foreach (var item2 in item.bc)
                                    {
                                        if (item2.frequency == "125")
                                        {
                                            // This branch writes the test the other way round: a
                                            // present value is parsed, and a null or empty one
                                            // clears the slot. The result is the same as in the
                                            // other branches.
                                            if (item2.value != null && item2.value != "")
                                            {
                                                _observableValuesBcleft[0] = new ObservableValue(Convert.ToDouble(item2.value));
                                            }
                                            else
                                            {
                                                _observableValuesBcleft[0] = null;
                                            }
                                        }
                                        // A bc value of "20" at 250 becomes 20.0 in slot 1 of the
                                        // left bone buffer.
                                        if (item2.frequency == "250")
                                        {
                                            if (item2.value == null || item2.value == "")
                                            {
                                                _observableValuesBcleft[1] = null;

                                            }
                                            else
                                            {
                                                _observableValuesBcleft[1] = new ObservableValue(Convert.ToDouble(item2.value));

                                            }
                                        }
                                        if (item2.frequency == "500")
                                        {
                                            if (item2.value == null || item2.value == "")
                                            {
                                                _observableValuesBcleft[2] = null;

                                            }
                                            else
                                            {
                                                _observableValuesBcleft[2] = new ObservableValue(Convert.ToDouble(item2.value));

                                            }
                                        }
                                        if (item2.frequency == "750")
                                        {
                                            if (item2.value == null || item2.value == "")
                                            {
                                                _observableValuesBcleft[3] = null;

                                            }
                                            else
                                            {
                                                _observableValuesBcleft[3] = new ObservableValue(Convert.ToDouble(item2.value));

                                            }
                                        }
                                        if (item2.frequency == "1000")
                                        {
                                            if (item2.value == null || item2.value == "")
                                            {
                                                _observableValuesBcleft[4] = null;

                                            }
                                            else
                                            {
                                                _observableValuesBcleft[4] = new ObservableValue(Convert.ToDouble(item2.value));

                                            }
                                        }
                                        if (item2.frequency == "1500")
                                        {
                                            if (item2.value == null || item2.value == "")
                                            {
                                                _observableValuesBcleft[5] = null;

                                            }
                                            else
                                            {
                                                _observableValuesBcleft[5] = new ObservableValue(Convert.ToDouble(item2.value));

                                            }
                                        }
                                        if (item2.frequency == "2000")
                                        {
                                            if (item2.value == null || item2.value == "")
                                            {
                                                _observableValuesBcleft[6] = null;

                                            }
                                            else
                                            {
                                                _observableValuesBcleft[6] = new ObservableValue(Convert.ToDouble(item2.value));

                                            }
                                        }
                                        if (item2.frequency == "3000")
                                        {
                                            if (item2.value == null || item2.value == "")
                                            {
                                                _observableValuesBcleft[7] = null;

                                            }
                                            else
                                            {
                                                _observableValuesBcleft[7] = new ObservableValue(Convert.ToDouble(item2.value));

                                            }
                                        }
                                        if (item2.frequency == "4000")
                                        {
                                            if (item2.value == null || item2.value == "")
                                            {
                                                _observableValuesBcleft[8] = null;

                                            }
                                            else
                                            {
                                                _observableValuesBcleft[8] = new ObservableValue(Convert.ToDouble(item2.value));

                                            }
                                        }
                                        if (item2.frequency == "6000")
                                        {
                                            if (item2.value == null || item2.value == "")
                                            {
                                                _observableValuesBcleft[9] = null;

                                            }
                                            else
                                            {
                                                _observableValuesBcleft[9] = new ObservableValue(Convert.ToDouble(item2.value));

                                            }
                                        }
                                        if (item2.frequency == "8000")
                                        {
                                            if (item2.value == null || item2.value == "")
                                            {
                                                _observableValuesBcleft[10] = null;

                                            }
                                            else
                                            {
                                                _observableValuesBcleft[10] = new ObservableValue(Convert.ToDouble(item2.value));

                                            }
                                        }
                                    }
                                    // The mcl values for the left ear follow the same mapping. A
                                    // value of "60" at 1000 lands in slot 4 as 60.0.
                                    foreach (var item3 in item.mcl)
                                    {
                                        if (item3.frequency == "125")
                                        {
                                            if (item3.value == null || item3.value == "")
                                            {
                                                _observableValuesMclleft[0] = null;

                                            }
                                            else
                                            {
                                                _observableValuesMclleft[0] = new ObservableValue(Convert.ToDouble(item3.value));

                                            }
                                        }
                                        if (item3.frequency == "250")
                                        {
                                            if (item3.value == null || item3.value == "")
                                            {
                                                _observableValuesMclleft[1] = null;

                                            }
                                            else
                                            {
                                                _observableValuesMclleft[1] = new ObservableValue(Convert.ToDouble(item3.value));

                                            }
                                        }
                                        if (item3.frequency == "500")
                                        {
                                            if (item3.value == null || item3.value == "")
                                            {
                                                _observableValuesMclleft[2] = null;

                                            }
                                            else
                                            {
                                                _observableValuesMclleft[2] = new ObservableValue(Convert.ToDouble(item3.value));

                                            }
                                        }
                                        if (item3.frequency == "750")
                                        {
                                            if (item3.value == null || item3.value == "")
                                            {
                                                _observableValuesMclleft[3] = null;

                                            }
                                            else
                                            {
                                                _observableValuesMclleft[3] = new ObservableValue(Convert.ToDouble(item3.value));

                                            }
                                        }
                                        if (item3.frequency == "1000")
                                        {
                                            if (item3.value == null || item3.value == "")
                                            {
                                                _observableValuesMclleft[4] = null;

                                            }
                                            else
                                            {
                                                _observableValuesMclleft[4] = new ObservableValue(Convert.ToDouble(item3.value));

                                            }
                                        }
                                        if (item3.frequency == "1500")
                                        {
                                            if (item3.value == null || item3.value == "")
                                            {
                                                _observableValuesMclleft[5] = null;

                                            }
                                            else
                                            {
                                                _observableValuesMclleft[5] = new ObservableValue(Convert.ToDouble(item3.value));

                                            }
                                        }
                                        if (item3.frequency == "2000")
                                        {
                                            if (item3.value == null || item3.value == "")
                                            {
                                                _observableValuesMclleft[6] = null;

                                            }
                                            else
                                            {
                                                _observableValuesMclleft[6] = new ObservableValue(Convert.ToDouble(item3.value));

                                            }
                                        }
                                        if (item3.frequency == "3000")
                                        {
                                            if (item3.value == null || item3.value == "")
                                            {
                                                _observableValuesMclleft[7] = null;

                                            }
                                            else
                                            {
                                                _observableValuesMclleft[7] = new ObservableValue(Convert.ToDouble(item3.value));

                                            }
                                        }
                                        if (item3.frequency == "4000")
                                        {
                                            if (item3.value == null || item3.value == "")
                                            {
                                                _observableValuesMclleft[8] = null;

                                            }
                                            else
                                            {
                                                _observableValuesMclleft[8] = new ObservableValue(Convert.ToDouble(item3.value));

                                            }
                                        }
                                        if (item3.frequency == "6000")
                                        {
                                            if (item3.value == null || item3.value == "")
                                            {
                                                _observableValuesMclleft[9] = null;

                                            }
                                            else
                                            {
                                                _observableValuesMclleft[9] = new ObservableValue(Convert.ToDouble(item3.value));

                                            }
                                        }
                                        if (item3.frequency == "8000")
                                        {
                                            if (item3.value == null || item3.value == "")
                                            {
                                                _observableValuesMclleft[10] = null;

                                            }
                                            else
                                            {
                                                _observableValuesMclleft[10] = new ObservableValue(Convert.ToDouble(item3.value));

                                            }
                                        }
                                    }
                                    // The ucl values for the left ear fill the fourth left buffer.
                                    // A value of "95" at 4000 ends up in slot 8 as 95.0.
                                    foreach (var item5 in item.ucl)
                                    {
                                        if (item5.frequency == "125")
                                        {
                                            if (item5.value == null || item5.value == "")
                                            {
                                                _observableValuesUclleft[0] = null;

                                            }
                                            else
                                            {
                                                _observableValuesUclleft[0] = new ObservableValue(Convert.ToDouble(item5.value));

                                            }
                                        }
                                        if (item5.frequency == "250")
                                        {
                                            if (item5.value == null || item5.value == "")
                                            {
                                                _observableValuesUclleft[1] = null;

                                            }
                                            else
                                            {
                                                _observableValuesUclleft[1] = new ObservableValue(Convert.ToDouble(item5.value));

                                            }
                                        }
                                        if (item5.frequency == "500")
                                        {
                                            if (item5.value == null || item5.value == "")
                                            {
                                                _observableValuesUclleft[2] = null;

                                            }
                                            else
                                            {
                                                _observableValuesUclleft[2] = new ObservableValue(Convert.ToDouble(item5.value));

                                            }
                                        }
                                        if (item5.frequency == "750")
                                        {
                                            if (item5.value == null || item5.value == "")
                                            {
                                                _observableValuesUclleft[3] = null;

                                            }
                                            else
                                            {
                                                _observableValuesUclleft[3] = new ObservableValue(Convert.ToDouble(item5.value));

                                            }
                                        }
                                        if (item5.frequency == "1000")
                                        {
                                            if (item5.value == null || item5.value == "")
                                            {
                                                _observableValuesUclleft[4] = null;

                                            }
                                            else
                                            {
                                                _observableValuesUclleft[4] = new ObservableValue(Convert.ToDouble(item5.value));

                                            }
                                        }
                                        if (item5.frequency == "1500")
                                        {
                                            if (item5.value == null || item5.value == "")
                                            {
                                                _observableValuesUclleft[5] = null;

                                            }
                                            else
                                            {
                                                _observableValuesUclleft[5] = new ObservableValue(Convert.ToDouble(item5.value));

                                            }
                                        }
                                        if (item5.frequency == "2000")
                                        {
                                            if (item5.value == null || item5.value == "")
                                            {
                                                _observableValuesUclleft[6] = null;

                                            }
                                            else
                                            {
                                                _observableValuesUclleft[6] = new ObservableValue(Convert.ToDouble(item5.value));

                                            }
                                        }
                                        if (item5.frequency == "3000")
                                        {
                                            if (item5.value == null || item5.value == "")
                                            {
                                                _observableValuesUclleft[7] = null;

                                            }
                                            else
                                            {
                                                _observableValuesUclleft[7] = new ObservableValue(Convert.ToDouble(item5.value));

                                            }
                                        }
                                        if (item5.frequency == "4000")
                                        {
                                            if (item5.value == null || item5.value == "")
                                            {
                                                _observableValuesUclleft[8] = null;

                                            }
                                            else
                                            {
                                                _observableValuesUclleft[8] = new ObservableValue(Convert.ToDouble(item5.value));

                                            }
                                        }
                                        if (item5.frequency == "6000")
                                        {
                                            if (item5.value == null || item5.value == "")
                                            {
                                                _observableValuesUclleft[9] = null;

                                            }
                                            else
                                            {
                                                _observableValuesUclleft[9] = new ObservableValue(Convert.ToDouble(item5.value));

                                            }
                                        }
                                        if (item5.frequency == "8000")
                                        {
                                            if (item5.value == null || item5.value == "")
                                            {
                                                _observableValuesUclleft[10] = null;

                                            }
                                            else
                                            {
                                                _observableValuesUclleft[10] = new ObservableValue(Convert.ToDouble(item5.value));

                                            }
                                        }
                                    }
                                    // ToList copies the current slot references into a new list.
                                    // Later writes put new ObservableValue objects into the static
                                    // slots, so this snapshot keeps the values it held at this
                                    // moment.
                                    Overall_Audiogram overall_Audiogram = new Overall_Audiogram();
                                    overall_Audiogram.sessionId = item.sessionId;
                                    overall_Audiogram.infoId = item.infoId;
                                    overall_Audiogram.audiogramId = item.audiogramId;
                                    // The snapshot's ear is fixed to 1 here, the same code that
                                    // selected this block, so consumers of Overall_Audiogram can
                                    // tell the two ears apart.
                                    overall_Audiogram.ear = 1;
                                    overall_Audiogram.ac = _observableValuesAcleft.ToList<ObservableValue>();
                                    overall_Audiogram.bc = _observableValuesBcleft.ToList<ObservableValue>();
                                    overall_Audiogram.mcl = _observableValuesMclleft.ToList<ObservableValue>();
                                    overall_Audiogram.ucl = _observableValuesUclleft.ToList<ObservableValue>();
                                    // The snapshot joins the shared list on MianViewModel.VM,
                                    // which other screens read for the current session's
                                    // audiogram.
                                    MianViewModel.VM.Overall_Audiogram.Add(overall_Audiogram);
                                    LeftAudiogram = Visibility.Collapsed;
                                }
                                // This is a separate if, not else if. An ear 1 record cannot also
                                // match it, and any ear value other than 0 or 1 matches neither
                                // block.
                                if (item.ear == 0)
                                {
                                    // Ear 0 records fill the four right buffers, with the same
                                    // frequency-to-slot mapping as the left side.
                                    foreach (var item1 in item.ac)
                                    {
                                        if (item1.frequency == "125")
                                        {

                                            if (item1.value == null || item1.value == "")
                                            {
                                                _observableValuesAcright[0] = null;

                                            }

                                            else
                                            {
                                                _observableValuesAcright[0] = new ObservableValue(Convert.ToDouble(item1.value));

                                            }
                                        }
                                        if (item1.frequency == "250")
                                        {
                                            if (item1.value == null || item1.value == "")
                                            {
                                                _observableValuesAcright[1] = null;

                                            }
                                            else
                                            {
                                                _observableValuesAcright[1] = new ObservableValue(Convert.ToDouble(item1.value));

                                            }
                                        }
                                        if (item1.frequency == "500")
                                        {
                                            if (item1.value == null || item1.value == "")
                                            {
                                                _observableValuesAcright[2] = null;

                                            }
                                            else
                                            {
                                                _observableValuesAcright[2] = new ObservableValue(Convert.ToDouble(item1.value));

                                            }
                                        }
                                        if (item1.frequency == "750")
                                        {
                                            if (item1.value == null || item1.value == "")
                                            {
                                                _observableValuesAcright[3] = null;

                                            }
                                            else
                                            {
                                                _observableValuesAcright[3] = new ObservableValue(Convert.ToDouble(item1.value));

                                            }
                                        }
                                        if (item1.frequency == "1000")
                                        {
                                            if (item1.value == null || item1.value == "")
                                            {
                                                _observableValuesAcright[4] = null;

                                            }
                                            else
                                            {
                                                _observableValuesAcright[4] = new ObservableValue(Convert.ToDouble(item1.value));

                                            }
                                        }
                                        if (item1.frequency == "1500")
                                        {
                                            if (item1.value == null || item1.value == "")
                                            {
                                                _observableValuesAcright[5] = null;

                                            }
                                            else
                                            {
                                                _observableValuesAcright[5] = new ObservableValue(Convert.ToDouble(item1.value));

                                            }
                                        }
                                        if (item1.frequency == "2000")
                                        {
                                            if (item1.value == null || item1.value == "")
                                            {
                                                _observableValuesAcright[6] = null;

                                            }
                                            else
                                            {
                                                _observableValuesAcright[6] = new ObservableValue(Convert.ToDouble(item1.value));

                                            }
                                        }
                                        if (item1.frequency == "3000")
                                        {
                                            if (item1.value == null || item1.value == "")
                                            {
                                                _observableValuesAcright[7] = null;

                                            }
                                            else
                                            {
                                                _observableValuesAcright[7] = new ObservableValue(Convert.ToDouble(item1.value));

                                            }
                                        }
                                        if (item1.frequency == "4000")
                                        {
                                            if (item1.value == null || item1.value == "")
                                            {
                                                _observableValuesAcright[8] = null;

                                            }
                                            else
                                            {
                                                _observableValuesAcright[8] = new ObservableValue(Convert.ToDouble(item1.value));

                                            }
                                        }
                                        if (item1.frequency == "6000")
                                        {
                                            if (item1.value == null || item1.value == "")
                                            {
                                                _observableValuesAcright[9] = null;

                                            }
                                            else
                                            {
                                                _observableValuesAcright[9] = new ObservableValue(Convert.ToDouble(item1.value));

                                            }
                                        }
                                        if (item1.frequency == "8000")
                                        {
                                            if (item1.value == null || item1.value == "")
                                            {
                                                _observableValuesAcright[10] = null;

                                            }
                                            else
                                            {
                                                _observableValuesAcright[10] = new ObservableValue(Convert.ToDouble(item1.value));

                                            }
                                        }
                                    }
                                    // Right bone values use the same mapping. A point at 2000 goes
                                    // to slot 6.
                                    foreach (var item2 in item.bc)
                                    {
                                        if (item2.frequency == "125")
                                        {
                                            if (item2.value == null || item2.value == "")
                                            {
                                                _observableValuesBcright[0] = null;

                                            }
                                            else
                                            {
                                                _observableValuesBcright[0] = new ObservableValue(Convert.ToDouble(item2.value));

                                            }
                                        }
                                        if (item2.frequency == "250")
                                        {
                                            if (item2.value == null || item2.value == "")
                                            {
                                                _observableValuesBcright[1] = null;

                                            }
                                            else
                                            {
                                                _observableValuesBcright[1] = new ObservableValue(Convert.ToDouble(item2.value));

                                            }
                                        }
                                        if (item2.frequency == "500")
                                        {
                                            if (item2.value == null || item2.value == "")
                                            {
                                                _observableValuesBcright[2] = null;

                                            }
                                            else
                                            {
                                                _observableValuesBcright[2] = new ObservableValue(Convert.ToDouble(item2.value));

                                            }
                                        }
                                        if (item2.frequency == "750")
                                        {
                                            if (item2.value == null || item2.value == "")
                                            {
                                                _observableValuesBcright[3] = null;

                                            }
                                            else
                                            {
                                                _observableValuesBcright[3] = new ObservableValue(Convert.ToDouble(item2.value));

                                            }
                                        }
                                        if (item2.frequency == "1000")
                                        {
                                            if (item2.value == null || item2.value == "")
                                            {
                                                _observableValuesBcright[4] = null;

                                            }
                                            else
                                            {
                                                _observableValuesBcright[4] = new ObservableValue(Convert.ToDouble(item2.value));

                                            }
                                        }
                                        if (item2.frequency == "1500")
                                        {
                                            if (item2.value == null || item2.value == "")
                                            {
                                                _observableValuesBcright[5] = null;

                                            }
                                            else
                                            {
                                                _observableValuesBcright[5] = new ObservableValue(Convert.ToDouble(item2.value));

                                            }
                                        }
                                        if (item2.frequency == "2000")
                                        {
                                            if (item2.value == null || item2.value == "")
                                            {
                                                _observableValuesBcright[6] = null;

                                            }
                                            else
                                            {
                                                _observableValuesBcright[6] = new ObservableValue(Convert.ToDouble(item2.value));

                                            }
                                        }
                                        if (item2.frequency == "3000")
                                        {
                                            if (item2.value == null || item2.value == "")
                                            {
                                                _observableValuesBcright[7] = null;

                                            }
                                            else
                                            {
                                                _observableValuesBcright[7] = new ObservableValue(Convert.ToDouble(item2.value));

                                            }
                                        }
                                        if (item2.frequency == "4000")
                                        {
                                            if (item2.value == null || item2.value == "")
                                            {
                                                _observableValuesBcright[8] = null;

                                            }
                                            else
                                            {
                                                _observableValuesBcright[8] = new ObservableValue(Convert.ToDouble(item2.value));

                                            }
                                        }
                                        if (item2.frequency == "6000")
                                        {
                                            if (item2.value == null || item2.value == "")
                                            {
                                                _observableValuesBcright[9] = null;

                                            }
                                            else
                                            {
                                                _observableValuesBcright[9] = new ObservableValue(Convert.ToDouble(item2.value));

                                            }
                                        }
                                        if (item2.frequency == "8000")
                                        {
                                            if (item2.value == null || item2.value == "")
                                            {
                                                _observableValuesBcright[10] = null;

                                            }
                                            else
                                            {
                                                _observableValuesBcright[10] = new ObservableValue(Convert.ToDouble(item2.value));

                                            }
                                        }
                                    }
                                    // Right mcl values. A point at 3000 goes to slot 7.
                                    foreach (var item3 in item.mcl)
                                    {
                                        if (item3.frequency == "125")
                                        {
                                            if (item3.value == null || item3.value == "")
                                            {
                                                _observableValuesMclright[0] = null;

                                            }
                                            else
                                            {
                                                _observableValuesMclright[0] = new ObservableValue(Convert.ToDouble(item3.value));

                                            }
                                        }
                                        if (item3.frequency == "250")
                                        {
                                            if (item3.value == null || item3.value == "")
                                            {
                                                _observableValuesMclright[1] = null;

                                            }
                                            else
                                            {
                                                _observableValuesMclright[1] = new ObservableValue(Convert.ToDouble(item3.value));

                                            }
                                        }
                                        if (item3.frequency == "500")
                                        {
                                            if (item3.value == null || item3.value == "")
                                            {
                                                _observableValuesMclright[2] = null;

                                            }
                                            else
                                            {
                                                _observableValuesMclright[2] = new ObservableValue(Convert.ToDouble(item3.value));

                                            }
                                        }
                                        if (item3.frequency == "750")
                                        {
                                            if (item3.value == null || item3.value == "")
                                            {
                                                _observableValuesMclright[3] = null;

                                            }
                                            else
                                            {
                                                _observableValuesMclright[3] = new ObservableValue(Convert.ToDouble(item3.value));

                                            }
                                        }
                                        if (item3.frequency == "1000")
                                        {
                                            if (item3.value == null || item3.value == "")
                                            {
                                                _observableValuesMclright[4] = null;

                                            }
                                            else
                                            {
                                                _observableValuesMclright[4] = new ObservableValue(Convert.ToDouble(item3.value));

                                            }
                                        }
                                        if (item3.frequency == "1500")
                                        {
                                            if (item3.value == null || item3.value == "")
                                            {
                                                _observableValuesMclright[5] = null;

                                            }
                                            else
                                            {
                                                _observableValuesMclright[5] = new ObservableValue(Convert.ToDouble(item3.value));

                                            }
                                        }
                                        if (item3.frequency == "2000")
                                        {
                                            if (item3.value == null || item3.value == "")
                                            {
                                                _observableValuesMclright[6] = null;

                                            }
                                            else
                                            {
                                                _observableValuesMclright[6] = new ObservableValue(Convert.ToDouble(item3.value));

                                            }
                                        }
                                        if (item3.frequency == "3000")
                                        {
                                            if (item3.value == null || item3.value == "")
                                            {
                                                _observableValuesMclright[7] = null;

                                            }
                                            else
                                            {
                                                _observableValuesMclright[7] = new ObservableValue(Convert.ToDouble(item3.value));

                                            }
                                        }
                                        if (item3.frequency == "4000")
                                        {
                                            if (item3.value == null || item3.value == "")
                                            {
                                                _observableValuesMclright[8] = null;

                                            }
                                            else
                                            {
                                                _observableValuesMclright[8] = new ObservableValue(Convert.ToDouble(item3.value));

                                            }
                                        }
                                        if (item3.frequency == "6000")
                                        {
                                            if (item3.value == null || item3.value == "")
                                            {
                                                _observableValuesMclright[9] = null;

                                            }
                                            else
                                            {
                                                _observableValuesMclright[9] = new ObservableValue(Convert.ToDouble(item3.value));

                                            }
                                        }
                                        if (item3.frequency == "8000")
                                        {
                                            if (item3.value == null || item3.value == "")
                                            {
                                                _observableValuesMclright[10] = null;

                                            }
                                            else
                                            {
                                                _observableValuesMclright[10] = new ObservableValue(Convert.ToDouble(item3.value));

                                            }
                                        }
                                    }
                                    // Right ucl values. A point at 500 goes to slot 2.
                                    foreach (var item5 in item.ucl)
                                    {
                                        if (item5.frequency == "125")
                                        {
                                            if (item5.value == null || item5.value == "")
                                            {
                                                _observableValuesUclright[0] = null;

                                            }
                                            else
                                            {
                                                _observableValuesUclright[0] = new ObservableValue(Convert.ToDouble(item5.value));

                                            }
                                        }
                                        if (item5.frequency == "250")
                                        {
                                            if (item5.value == null || item5.value == "")
                                            {
                                                _observableValuesUclright[1] = null;

                                            }
                                            else
                                            {
                                                _observableValuesUclright[1] = new ObservableValue(Convert.ToDouble(item5.value));

                                            }
                                        }
                                        if (item5.frequency == "500")
                                        {
                                            if (item5.value == null || item5.value == "")
                                            {
                                                _observableValuesUclright[2] = null;

                                            }
                                            else
                                            {
                                                _observableValuesUclright[2] = new ObservableValue(Convert.ToDouble(item5.value));

                                            }
                                        }
                                        if (item5.frequency == "750")
                                        {
                                            if (item5.value == null || item5.value == "")
                                            {
                                                _observableValuesUclright[3] = null;

                                            }
                                            else
                                            {
                                                _observableValuesUclright[3] = new ObservableValue(Convert.ToDouble(item5.value));

                                            }
                                        }
                                        if (item5.frequency == "1000")
                                        {
                                            if (item5.value == null || item5.value == "")
                                            {
                                                _observableValuesUclright[4] = null;

                                            }
                                            else
                                            {
                                                _observableValuesUclright[4] = new ObservableValue(Convert.ToDouble(item5.value));

                                            }
                                        }
                                        if (item5.frequency == "1500")
                                        {
                                            if (item5.value == null || item5.value == "")
                                            {
                                                _observableValuesUclright[5] = null;

                                            }
                                            else
                                            {
                                                _observableValuesUclright[5] = new ObservableValue(Convert.ToDouble(item5.value));

                                            }
                                        }
                                        if (item5.frequency == "2000")
                                        {
                                            if (item5.value == null || item5.value == "")
                                            {
                                                _observableValuesUclright[6] = null;

                                            }
                                            else
                                            {
                                                _observableValuesUclright[6] = new ObservableValue(Convert.ToDouble(item5.value));

                                            }
                                        }
                                        if (item5.frequency == "3000")
                                        {
                                            if (item5.value == null || item5.value == "")
                                            {
                                                _observableValuesUclright[7] = null;

                                            }
                                            else
                                            {
                                                _observableValuesUclright[7] = new ObservableValue(Convert.ToDouble(item5.value));

                                            }
                                        }
                                        if (item5.frequency == "4000")
                                        {
                                            if (item5.value == null || item5.value == "")
                                            {
                                                _observableValuesUclright[8] = null;

                                            }
                                            else
                                            {
                                                _observableValuesUclright[8] = new ObservableValue(Convert.ToDouble(item5.value));

                                            }
                                        }
                                        if (item5.frequency == "6000")
                                        {
                                            if (item5.value == null || item5.value == "")
                                            {
                                                _observableValuesUclright[9] = null;

                                            }
                                            else
                                            {
                                                _observableValuesUclright[9] = new ObservableValue(Convert.ToDouble(item5.value));

                                            }
                                        }
                                        if (item5.frequency == "8000")
                                        {
                                            if (item5.value == null || item5.value == "")
                                            {
                                                _observableValuesUclright[10] = null;

                                            }
                                            else
                                            {
                                                _observableValuesUclright[10] = new ObservableValue(Convert.ToDouble(item5.value));

                                            }
                                        }
                                    }
                                    // Right-ear snapshot with ear 0. The copied lists each keep
                                    // all 11 slots, including nulls, so a consumer can use the
                                    // same index to find the frequency.
                                    Overall_Audiogram overall_Audiogram = new Overall_Audiogram();
                                    overall_Audiogram.sessionId = item.sessionId;
                                    overall_Audiogram.infoId = item.infoId;
                                    overall_Audiogram.audiogramId = item.audiogramId;
                                    overall_Audiogram.ear = 0;
                                    overall_Audiogram.ac = _observableValuesAcright.ToList<ObservableValue>();
                                    overall_Audiogram.bc = _observableValuesBcright.ToList<ObservableValue>();
                                    overall_Audiogram.mcl = _observableValuesMclright.ToList<ObservableValue>();
                                    overall_Audiogram.ucl = _observableValuesUclright.ToList<ObservableValue>();
                                    MianViewModel.VM.Overall_Audiogram.Add(overall_Audiogram);
                                    RigthAudiogram = Visibility.Collapsed;
                                }
                            }

                            // The device refresh runs only when the first session exists and is
                            // not null. It uses the same session id as the audiogram query above.
                            GetHearingAid(DataSelect.infoId, DataSelect.sessionResultDtoList[0].sessionId);
                        }

                    }



                }
                else
                {

                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public bool verifyAudiogrammodel(List<ObservableValue> list)
        {
            foreach (var item in list)
            {
                if (item != null)
                {
                    return true;
                }
            }
            return true;
        }
        /// <summary>
        /// Loads one session's audiogram records into the static buffers and the shared snapshot
        /// list without touching DataSelect or the device panels. Session_Click and
        /// Session_son_Click call it with the ids they have just written to MianViewModel.VM.
        /// Unlike GetAudiogramInfo, it never calls GetHearingAid, so those callers fetch devices
        /// themselves.
        /// </summary>
        public void GetAudiogramInfoById(long infoId, long sessionId)
        {
            try
            {
                // All buffer slots are nulled before reading, so a session without data for one
                // ear leaves that ear's four buffers empty instead of showing the previous
                // session's points.
                AudioClar();
                // Emptied first, so the list ends with exactly one snapshot per ear record
                // returned for this session.
                MianViewModel.VM.Overall_Audiogram.Clear();
                // A null return would throw at the Count check below, after the buffers and shared
                // list have already been cleared.
                List<SessionAudiogramInfoModel> sessionAudiogramInfoModels = IPatientInfoServices.GetAudiogramInfoResuults(infoId, sessionId);
                // When the session has no records, every slot is set to null, so both ears end
                // blank and the shared list stays empty.
                if (sessionAudiogramInfoModels.Count > 0)
                {
                }
                else
                {
                    _observableValuesAcright[0] = null;
                    _observableValuesAcright[1] = null;
                    _observableValuesAcright[2] = null;
                    _observableValuesAcright[3] = null;
                    _observableValuesAcright[4] = null;
                    _observableValuesAcright[5] = null;
                    _observableValuesAcright[6] = null;
                    _observableValuesAcright[7] = null;
                    _observableValuesAcright[8] = null;
                    _observableValuesAcright[9] = null;
                    _observableValuesAcright[10] = null;
                    _observableValuesBcright[0] = null;
                    _observableValuesBcright[1] = null;
                    _observableValuesBcright[2] = null;
                    _observableValuesBcright[3] = null;
                    _observableValuesBcright[4] = null;
                    _observableValuesBcright[5] = null;
                    _observableValuesBcright[6] = null;
                    _observableValuesBcright[7] = null;
                    _observableValuesBcright[8] = null;
                    _observableValuesBcright[9] = null;
                    _observableValuesBcright[10] = null;
                    _observableValuesMclright[0] = null;
                    _observableValuesMclright[1] = null;
                    _observableValuesMclright[2] = null;
                    _observableValuesMclright[3] = null;
                    _observableValuesMclright[4] = null;
                    _observableValuesMclright[5] = null;
                    _observableValuesMclright[6] = null;
                    _observableValuesMclright[7] = null;
                    _observableValuesMclright[8] = null;
                    _observableValuesMclright[9] = null;
                    _observableValuesMclright[10] = null;
                    _observableValuesUclright[0] = null;
                    _observableValuesUclright[1] = null;
                    _observableValuesUclright[2] = null;
                    _observableValuesUclright[3] = null;
                    _observableValuesUclright[4] = null;
                    _observableValuesUclright[5] = null;
                    _observableValuesUclright[6] = null;
                    _observableValuesUclright[7] = null;
                    _observableValuesUclright[8] = null;
                    _observableValuesUclright[9] = null;
                    _observableValuesUclright[10] = null;

                    _observableValuesAcleft[0] = null;
                    _observableValuesAcleft[1] = null;
                    _observableValuesAcleft[2] = null;
                    _observableValuesAcleft[3] = null;
                    _observableValuesAcleft[4] = null;
                    _observableValuesAcleft[5] = null;
                    _observableValuesAcleft[6] = null;
                    _observableValuesAcleft[7] = null;
                    _observableValuesAcleft[8] = null;
                    _observableValuesAcleft[9] = null;
                    _observableValuesAcleft[10] = null;
                    _observableValuesBcleft[0] = null;
                    _observableValuesBcleft[1] = null;
                    _observableValuesBcleft[2] = null;
                    _observableValuesBcleft[3] = null;
                    _observableValuesBcleft[4] = null;
                    _observableValuesBcleft[5] = null;
                    _observableValuesBcleft[6] = null;
                    _observableValuesBcleft[7] = null;
                    _observableValuesBcleft[8] = null;
                    _observableValuesBcleft[9] = null;
                    _observableValuesBcleft[10] = null;
                    _observableValuesMclleft[0] = null;
                    _observableValuesMclleft[1] = null;
                    _observableValuesMclleft[2] = null;
                    _observableValuesMclleft[3] = null;
                    _observableValuesMclleft[4] = null;
                    _observableValuesMclleft[5] = null;
                    _observableValuesMclleft[6] = null;
                    _observableValuesMclleft[7] = null;
                    _observableValuesMclleft[8] = null;
                    _observableValuesMclleft[9] = null;
                    _observableValuesMclleft[10] = null;
                    _observableValuesUclleft[0] = null;
                    _observableValuesUclleft[1] = null;
                    _observableValuesUclleft[2] = null;
                    _observableValuesUclleft[3] = null;
                    _observableValuesUclleft[4] = null;
                    _observableValuesUclleft[5] = null;
                    _observableValuesUclleft[6] = null;
                    _observableValuesUclleft[7] = null;
                    _observableValuesUclleft[8] = null;
                    _observableValuesUclleft[9] = null;
                    _observableValuesUclleft[10] = null;
                }

                // Each record fills its ear's buffers and then adds one snapshot. Buffers for an
                // ear with no record stay null from the clear above.
                foreach (var item in sessionAudiogramInfoModels)
                {
                    // Ear 1 records fill the left buffers; ear 0 is handled in the block after
                    // this one.
                    if (item.ear == 1)
                    {
                        // Left ac points are matched by exact frequency string. A point whose
                        // frequency string is not in the list of eleven is dropped without error.
                        foreach (var item1 in item.ac)
                        {
                            if (item1.frequency == "125")
                            {
                                // A null or empty value leaves the slot null. A non-numeric value
                                // throws FormatException and stops the load.
                                if (item1.value == null || item1.value == "")
                                {
                                    _observableValuesAcleft[0] = null;

                                }
                                else
                                {
                                    // A value of "45" at 125 becomes 45.0 in slot 0 of the left ac
                                    // buffer.
                                    _observableValuesAcleft[0] = new ObservableValue(Convert.ToDouble(item1.value));

                                }
                            }
                            if (item1.frequency == "250")
                            {
                                if (item1.value == null || item1.value == "")
                                {
                                    _observableValuesAcleft[1] = null;

                                }
                                else
                                {
                                    _observableValuesAcleft[1] = new ObservableValue(Convert.ToDouble(item1.value));

                                }
                            }
                            if (item1.frequency == "500")
                            {
                                if (item1.value == null || item1.value == "")
                                {
                                    _observableValuesAcleft[2] = null;

                                }
                                else
                                {
                                    _observableValuesAcleft[2] = new ObservableValue(Convert.ToDouble(item1.value));

                                }
                            }
                            if (item1.frequency == "750")
                            {
                                if (item1.value == null || item1.value == "")
                                {
                                    _observableValuesAcleft[3] = null;

                                }
                                else
                                {
                                    _observableValuesAcleft[3] = new ObservableValue(Convert.ToDouble(item1.value));

                                }
                            }
                            if (item1.frequency == "1000")
                            {
                                if (item1.value == null || item1.value == "")
                                {
                                    _observableValuesAcleft[4] = null;

                                }
                                else
                                {
                                    _observableValuesAcleft[4] = new ObservableValue(Convert.ToDouble(item1.value));

                                }
                            }
                            // Slot 5 holds 1500. A record that skips this frequency leaves a gap
                            // at index 5 rather than moving 2000 down.
                            if (item1.frequency == "1500")
                            {
                                if (item1.value == null || item1.value == "")
                                {
                                    _observableValuesAcleft[5] = null;

                                }
                                else
                                {
                                    _observableValuesAcleft[5] = new ObservableValue(Convert.ToDouble(item1.value));

                                }
                            }
                            if (item1.frequency == "2000")
                            {
                                if (item1.value == null || item1.value == "")
                                {
                                    _observableValuesAcleft[6] = null;

                                }
                                else
                                {
                                    _observableValuesAcleft[6] = new ObservableValue(Convert.ToDouble(item1.value));

                                }
                            }
                            if (item1.frequency == "3000")
                            {
                                if (item1.value == null || item1.value == "")
                                {
                                    _observableValuesAcleft[7] = null;

                                }
                                else
                                {
                                    _observableValuesAcleft[7] = new ObservableValue(Convert.ToDouble(item1.value));

                                }
                            }
                            if (item1.frequency == "4000")
                            {
                                if (item1.value == null || item1.value == "")
                                {
                                    _observableValuesAcleft[8] = null;

                                }
                                else
                                {
                                    _observableValuesAcleft[8] = new ObservableValue(Convert.ToDouble(item1.value));

                                }
                            }
                            if (item1.frequency == "6000")
                            {
                                if (item1.value == null || item1.value == "")
                                {
                                    _observableValuesAcleft[9] = null;

                                }
                                else
                                {
                                    _observableValuesAcleft[9] = new ObservableValue(Convert.ToDouble(item1.value));

                                }
                            }
                            if (item1.frequency == "8000")
                            {
                                if (item1.value == null || item1.value == "")
                                {
                                    _observableValuesAcleft[10] = null;

                                }
                                else
                                {
                                    _observableValuesAcleft[10] = new ObservableValue(Convert.ToDouble(item1.value));

                                }
                            }
                        }
                        // Left bone values share the slot order of the ac loop, so index 4 means
                        // 1000 in every buffer.
                        foreach (var item2 in item.bc)
                        {
                            if (item2.frequency == "125")
                            {
                                if (item2.value == null || item2.value == "")
                                {
                                    _observableValuesBcleft[0] = null;

                                }
                                else
                                {
                                    // A bc value of "15" at 125 becomes 15.0 in slot 0.
                                    _observableValuesBcleft[0] = new ObservableValue(Convert.ToDouble(item2.value));

                                }
                            }
                            if (item2.frequency == "250")
                            {
                                if (item2.value == null || item2.value == "")
                                {
                                    _observableValuesBcleft[1] = null;

                                }
                                else
                                {
                                    _observableValuesBcleft[1] = new ObservableValue(Convert.ToDouble(item2.value));

                                }
                            }
                            if (item2.frequency == "500")
                            {
                                if (item2.value == null || item2.value == "")
                                {
                                    _observableValuesBcleft[2] = null;

                                }
                                else
                                {
                                    _observableValuesBcleft[2] = new ObservableValue(Convert.ToDouble(item2.value));

                                }
                            }
                            if (item2.frequency == "750")
                            {
                                if (item2.value == null || item2.value == "")
                                {
                                    _observableValuesBcleft[3] = null;

                                }
                                else
                                {
                                    _observableValuesBcleft[3] = new ObservableValue(Convert.ToDouble(item2.value));

                                }
                            }
                            if (item2.frequency == "1000")
                            {
                                if (item2.value == null || item2.value == "")
                                {
                                    _observableValuesBcleft[4] = null;

                                }
                                else
                                {
                                    _observableValuesBcleft[4] = new ObservableValue(Convert.ToDouble(item2.value));

                                }
                            }
                            if (item2.frequency == "1500")
                            {
                                if (item2.value == null || item2.value == "")
                                {
                                    _observableValuesBcleft[5] = null;

                                }
                                else
                                {
                                    _observableValuesBcleft[5] = new ObservableValue(Convert.ToDouble(item2.value));

                                }
                            }
                            if (item2.frequency == "2000")
                            {
                                if (item2.value == null || item2.value == "")
                                {
                                    _observableValuesBcleft[6] = null;

                                }
                                else
                                {
                                    _observableValuesBcleft[6] = new ObservableValue(Convert.ToDouble(item2.value));

                                }
                            }
                            if (item2.frequency == "3000")
                            {
                                if (item2.value == null || item2.value == "")
                                {
                                    _observableValuesBcleft[7] = null;

                                }
                                else
                                {
                                    _observableValuesBcleft[7] = new ObservableValue(Convert.ToDouble(item2.value));

                                }
                            }
                            if (item2.frequency == "4000")
                            {
                                if (item2.value == null || item2.value == "")
                                {
                                    _observableValuesBcleft[8] = null;

                                }
                                else
                                {
                                    _observableValuesBcleft[8] = new ObservableValue(Convert.ToDouble(item2.value));

                                }
                            }
                            if (item2.frequency == "6000")
                            {
                                if (item2.value == null || item2.value == "")
                                {
                                    _observableValuesBcleft[9] = null;

                                }
                                else
                                {
                                    _observableValuesBcleft[9] = new ObservableValue(Convert.ToDouble(item2.value));

                                }
                            }
                            if (item2.frequency == "8000")
                            {
                                if (item2.value == null || item2.value == "")
                                {
                                    _observableValuesBcleft[10] = null;

                                }
                                else
                                {
                                    _observableValuesBcleft[10] = new ObservableValue(Convert.ToDouble(item2.value));

                                }
                            }
                        }
                        // Left mcl values. A value of "55" at 2000 becomes 55.0 in slot 6.
                        foreach (var item3 in item.mcl)
                        {
                            if (item3.frequency == "125")
                            {
                                if (item3.value == null || item3.value == "")
                                {
                                    _observableValuesMclleft[0] = null;

                                }
                                else
                                {
                                    _observableValuesMclleft[0] = new ObservableValue(Convert.ToDouble(item3.value));

                                }
                            }
                            if (item3.frequency == "250")
                            {
                                if (item3.value == null || item3.value == "")
                                {
                                    _observableValuesMclleft[1] = null;

                                }
                                else
                                {
                                    _observableValuesMclleft[1] = new ObservableValue(Convert.ToDouble(item3.value));

                                }
                            }
                            if (item3.frequency == "500")
                            {
                                if (item3.value == null || item3.value == "")
                                {
                                    _observableValuesMclleft[2] = null;

                                }
                                else
                                {
                                    _observableValuesMclleft[2] = new ObservableValue(Convert.ToDouble(item3.value));

                                }
                            }
                            if (item3.frequency == "750")
                            {
                                if (item3.value == null || item3.value == "")
                                {
                                    _observableValuesMclleft[3] = null;

                                }
                                else
                                {
                                    _observableValuesMclleft[3] = new ObservableValue(Convert.ToDouble(item3.value));

                                }
                            }
                            if (item3.frequency == "1000")
                            {
                                if (item3.value == null || item3.value == "")
                                {
                                    _observableValuesMclleft[4] = null;

                                }
                                else
                                {
                                    _observableValuesMclleft[4] = new ObservableValue(Convert.ToDouble(item3.value));

                                }
                            }
                            if (item3.frequency == "1500")
                            {
                                if (item3.value == null || item3.value == "")
                                {
                                    _observableValuesMclleft[5] = null;

                                }
                                else
                                {
                                    _observableValuesMclleft[5] = new ObservableValue(Convert.ToDouble(item3.value));

                                }
                            }
                            if (item3.frequency == "2000")
                            {
                                if (item3.value == null || item3.value == "")
                                {
                                    _observableValuesMclleft[6] = null;

                                }
                                else
                                {
                                    _observableValuesMclleft[6] = new ObservableValue(Convert.ToDouble(item3.value));

                                }
                            }
                            if (item3.frequency == "3000")
                            {
                                if (item3.value == null || item3.value == "")
                                {
                                    _observableValuesMclleft[7] = null;

                                }
                                else
                                {
                                    _observableValuesMclleft[7] = new ObservableValue(Convert.ToDouble(item3.value));

                                }
                            }
                            if (item3.frequency == "4000")
                            {
                                if (item3.value == null || item3.value == "")
                                {
                                    _observableValuesMclleft[8] = null;

                                }
                                else
                                {
                                    _observableValuesMclleft[8] = new ObservableValue(Convert.ToDouble(item3.value));

                                }
                            }
                            if (item3.frequency == "6000")
                            {
                                if (item3.value == null || item3.value == "")
                                {
                                    _observableValuesMclleft[9] = null;

                                }
                                else
                                {
                                    _observableValuesMclleft[9] = new ObservableValue(Convert.ToDouble(item3.value));

                                }
                            }
                            if (item3.frequency == "8000")
                            {
                                if (item3.value == null || item3.value == "")
                                {
                                    _observableValuesMclleft[10] = null;

                                }
                                else
                                {
                                    _observableValuesMclleft[10] = new ObservableValue(Convert.ToDouble(item3.value));

                                }
                            }
                        }
                        // Left ucl values. A value of "100" at 8000 becomes 100.0 in slot 10.
                        foreach (var item5 in item.ucl)
                        {
                            if (item5.frequency == "125")
                            {
                                if (item5.value == null || item5.value == "")
                                {
                                    _observableValuesUclleft[0] = null;

                                }
                                else
                                {
                                    _observableValuesUclleft[0] = new ObservableValue(Convert.ToDouble(item5.value));

                                }
                            }
                            if (item5.frequency == "250")
                            {
                                if (item5.value == null || item5.value == "")
                                {
                                    _observableValuesUclleft[1] = null;

                                }
                                else
                                {
                                    _observableValuesUclleft[1] = new ObservableValue(Convert.ToDouble(item5.value));

                                }
                            }
                            if (item5.frequency == "500")
                            {
                                if (item5.value == null || item5.value == "")
                                {
                                    _observableValuesUclleft[2] = null;

                                }
                                else
                                {
                                    _observableValuesUclleft[2] = new ObservableValue(Convert.ToDouble(item5.value));

                                }
                            }
                            if (item5.frequency == "750")
                            {
                                if (item5.value == null || item5.value == "")
                                {
                                    _observableValuesUclleft[3] = null;

                                }
                                else
                                {
                                    _observableValuesUclleft[3] = new ObservableValue(Convert.ToDouble(item5.value));

                                }
                            }
                            if (item5.frequency == "1000")
                            {
                                if (item5.value == null || item5.value == "")
                                {
                                    _observableValuesUclleft[4] = null;

                                }
                                else
                                {
                                    _observableValuesUclleft[4] = new ObservableValue(Convert.ToDouble(item5.value));

                                }
                            }
                            if (item5.frequency == "1500")
                            {
                                if (item5.value == null || item5.value == "")
                                {
                                    _observableValuesUclleft[5] = null;

                                }
                                else
                                {
                                    _observableValuesUclleft[5] = new ObservableValue(Convert.ToDouble(item5.value));

                                }
                            }
                            if (item5.frequency == "2000")
                            {
                                if (item5.value == null || item5.value == "")
                                {
                                    _observableValuesUclleft[6] = null;

                                }
                                else
                                {
                                    _observableValuesUclleft[6] = new ObservableValue(Convert.ToDouble(item5.value));

                                }
                            }
                            if (item5.frequency == "3000")
                            {
                                if (item5.value == null || item5.value == "")
                                {
                                    _observableValuesUclleft[7] = null;

                                }
                                else
                                {
                                    _observableValuesUclleft[7] = new ObservableValue(Convert.ToDouble(item5.value));

                                }
                            }
                            if (item5.frequency == "4000")
                            {
                                if (item5.value == null || item5.value == "")
                                {
                                    _observableValuesUclleft[8] = null;

                                }
                                else
                                {
                                    _observableValuesUclleft[8] = new ObservableValue(Convert.ToDouble(item5.value));

                                }
                            }
                            if (item5.frequency == "6000")
                            {
                                if (item5.value == null || item5.value == "")
                                {
                                    _observableValuesUclleft[9] = null;

                                }
                                else
                                {
                                    _observableValuesUclleft[9] = new ObservableValue(Convert.ToDouble(item5.value));

                                }
                            }
                            if (item5.frequency == "8000")
                            {
                                if (item5.value == null || item5.value == "")
                                {
                                    _observableValuesUclleft[10] = null;

                                }
                                else
                                {
                                    _observableValuesUclleft[10] = new ObservableValue(Convert.ToDouble(item5.value));

                                }
                            }
                        }

                        // The buffers are copied into new lists for the snapshot, so the later
                        // right-ear fill and the next load's clear do not change it.
                        Overall_Audiogram overall_Audiogram = new Overall_Audiogram();
                        overall_Audiogram.sessionId = item.sessionId;
                        overall_Audiogram.infoId = item.infoId;
                        overall_Audiogram.audiogramId = item.audiogramId;
                        overall_Audiogram.ear = 1;
                        overall_Audiogram.ac = _observableValuesAcleft.ToList<ObservableValue>();
                        overall_Audiogram.bc = _observableValuesBcleft.ToList<ObservableValue>();
                        overall_Audiogram.mcl = _observableValuesMclleft.ToList<ObservableValue>();
                        overall_Audiogram.ucl = _observableValuesUclleft.ToList<ObservableValue>();
                        MianViewModel.VM.Overall_Audiogram.Add(overall_Audiogram);
                        // Left area visibility is set to Collapsed after each left snapshot, as in
                        // GetAudiogramInfo.
                        LeftAudiogram = Visibility.Collapsed;
                    }
                    // Only ear value 0 reaches the right buffers; an ear 1 record was already
                    // handled above.
                    if (item.ear == 0)
                    {
                        // Right ac points. A value of "25" at 500 becomes 25.0 in slot 2.
                        foreach (var item1 in item.ac)
                        {
                            if (item1.frequency == "125")
                            {

                                if (item1.value == null || item1.value == "")
                                {
                                    _observableValuesAcright[0] = null;

                                }

                                else
                                {
                                    _observableValuesAcright[0] = new ObservableValue(Convert.ToDouble(item1.value));

                                }
                            }
                            if (item1.frequency == "250")
                            {
                                if (item1.value == null || item1.value == "")
                                {
                                    _observableValuesAcright[1] = null;

                                }
                                else
                                {
                                    _observableValuesAcright[1] = new ObservableValue(Convert.ToDouble(item1.value));

                                }
                            }
                            if (item1.frequency == "500")
                            {
                                if (item1.value == null || item1.value == "")
                                {
                                    _observableValuesAcright[2] = null;

                                }
                                else
                                {
                                    _observableValuesAcright[2] = new ObservableValue(Convert.ToDouble(item1.value));

                                }
                            }
                            if (item1.frequency == "750")
                            {
                                if (item1.value == null || item1.value == "")
                                {
                                    _observableValuesAcright[3] = null;

                                }
                                else
                                {
                                    _observableValuesAcright[3] = new ObservableValue(Convert.ToDouble(item1.value));

                                }
                            }
                            if (item1.frequency == "1000")
                            {
                                if (item1.value == null || item1.value == "")
                                {
                                    _observableValuesAcright[4] = null;

                                }
                                else
                                {
                                    _observableValuesAcright[4] = new ObservableValue(Convert.ToDouble(item1.value));

                                }
                            }
                            if (item1.frequency == "1500")
                            {
                                if (item1.value == null || item1.value == "")
                                {
                                    _observableValuesAcright[5] = null;

                                }
                                else
                                {
                                    _observableValuesAcright[5] = new ObservableValue(Convert.ToDouble(item1.value));

                                }
                            }
                            if (item1.frequency == "2000")
                            {
                                if (item1.value == null || item1.value == "")
                                {
                                    _observableValuesAcright[6] = null;

                                }
                                else
                                {
                                    _observableValuesAcright[6] = new ObservableValue(Convert.ToDouble(item1.value));

                                }
                            }
                            if (item1.frequency == "3000")
                            {
                                if (item1.value == null || item1.value == "")
                                {
                                    _observableValuesAcright[7] = null;

                                }
                                else
                                {
                                    _observableValuesAcright[7] = new ObservableValue(Convert.ToDouble(item1.value));

                                }
                            }
                            if (item1.frequency == "4000")
                            {
                                if (item1.value == null || item1.value == "")
                                {
                                    _observableValuesAcright[8] = null;

                                }
                                else
                                {
                                    _observableValuesAcright[8] = new ObservableValue(Convert.ToDouble(item1.value));

                                }
                            }
                            if (item1.frequency == "6000")
                            {
                                if (item1.value == null || item1.value == "")
                                {
                                    _observableValuesAcright[9] = null;

                                }
                                else
                                {
                                    _observableValuesAcright[9] = new ObservableValue(Convert.ToDouble(item1.value));

                                }
                            }
                            if (item1.frequency == "8000")
                            {
                                if (item1.value == null || item1.value == "")
                                {
                                    _observableValuesAcright[10] = null;

                                }
                                else
                                {
                                    _observableValuesAcright[10] = new ObservableValue(Convert.ToDouble(item1.value));

                                }
                            }
                        }
                        // Right bone points. A value of "10" at 750 goes to slot 3.
                        foreach (var item2 in item.bc)
                        {
                            if (item2.frequency == "125")
                            {
                                if (item2.value == null || item2.value == "")
                                {
                                    _observableValuesBcright[0] = null;

                                }
                                else
                                {
                                    _observableValuesBcright[0] = new ObservableValue(Convert.ToDouble(item2.value));

                                }
                            }
                            if (item2.frequency == "250")
                            {
                                if (item2.value == null || item2.value == "")
                                {
                                    _observableValuesBcright[1] = null;

                                }
                                else
                                {
                                    _observableValuesBcright[1] = new ObservableValue(Convert.ToDouble(item2.value));

                                }
                            }
                            if (item2.frequency == "500")
                            {
                                if (item2.value == null || item2.value == "")
                                {
                                    _observableValuesBcright[2] = null;

                                }
                                else
                                {
                                    _observableValuesBcright[2] = new ObservableValue(Convert.ToDouble(item2.value));

                                }
                            }
                            if (item2.frequency == "750")
                            {
                                if (item2.value == null || item2.value == "")
                                {
                                    _observableValuesBcright[3] = null;

                                }
                                else
                                {
                                    _observableValuesBcright[3] = new ObservableValue(Convert.ToDouble(item2.value));

                                }
                            }
                            if (item2.frequency == "1000")
                            {
                                if (item2.value == null || item2.value == "")
                                {
                                    _observableValuesBcright[4] = null;

                                }
                                else
                                {
                                    _observableValuesBcright[4] = new ObservableValue(Convert.ToDouble(item2.value));

                                }
                            }
                            if (item2.frequency == "1500")
                            {
                                if (item2.value == null || item2.value == "")
                                {
                                    _observableValuesBcright[5] = null;

                                }
                                else
                                {
                                    _observableValuesBcright[5] = new ObservableValue(Convert.ToDouble(item2.value));

                                }
                            }
                            if (item2.frequency == "2000")
                            {
                                if (item2.value == null || item2.value == "")
                                {
                                    _observableValuesBcright[6] = null;

                                }
                                else
                                {
                                    _observableValuesBcright[6] = new ObservableValue(Convert.ToDouble(item2.value));

                                }
                            }
                            if (item2.frequency == "3000")
                            {
                                if (item2.value == null || item2.value == "")
                                {
                                    _observableValuesBcright[7] = null;

                                }
                                else
                                {
                                    _observableValuesBcright[7] = new ObservableValue(Convert.ToDouble(item2.value));

                                }
                            }
                            if (item2.frequency == "4000")
                            {
                                if (item2.value == null || item2.value == "")
                                {
                                    _observableValuesBcright[8] = null;

                                }
                                else
                                {
                                    _observableValuesBcright[8] = new ObservableValue(Convert.ToDouble(item2.value));

                                }
                            }
                            if (item2.frequency == "6000")
                            {
                                if (item2.value == null || item2.value == "")
                                {
                                    _observableValuesBcright[9] = null;

                                }
                                else
                                {
                                    _observableValuesBcright[9] = new ObservableValue(Convert.ToDouble(item2.value));

                                }
                            }
                            if (item2.frequency == "8000")
                            {
                                if (item2.value == null || item2.value == "")
                                {
                                    _observableValuesBcright[10] = null;

                                }
                                else
                                {
                                    _observableValuesBcright[10] = new ObservableValue(Convert.ToDouble(item2.value));

                                }
                            }
                        }
                        // Right mcl points. A value of "65" at 4000 goes to slot 8.
                        foreach (var item3 in item.mcl)
                        {
                            if (item3.frequency == "125")
                            {
                                if (item3.value == null || item3.value == "")
                                {
                                    _observableValuesMclright[0] = null;

                                }
                                else
                                {
                                    _observableValuesMclright[0] = new ObservableValue(Convert.ToDouble(item3.value));

                                }
                            }
                            if (item3.frequency == "250")
                            {
                                if (item3.value == null || item3.value == "")
                                {
                                    _observableValuesMclright[1] = null;

                                }
                                else
                                {
                                    _observableValuesMclright[1] = new ObservableValue(Convert.ToDouble(item3.value));

                                }
                            }
                            if (item3.frequency == "500")
                            {
                                if (item3.value == null || item3.value == "")
                                {
                                    _observableValuesMclright[2] = null;

                                }
                                else
                                {
                                    _observableValuesMclright[2] = new ObservableValue(Convert.ToDouble(item3.value));

                                }
                            }
                            if (item3.frequency == "750")
                            {
                                if (item3.value == null || item3.value == "")
                                {
                                    _observableValuesMclright[3] = null;

                                }
                                else
                                {
                                    _observableValuesMclright[3] = new ObservableValue(Convert.ToDouble(item3.value));

                                }
                            }
                            if (item3.frequency == "1000")
                            {
                                if (item3.value == null || item3.value == "")
                                {
                                    _observableValuesMclright[4] = null;

                                }
                                else
                                {
                                    _observableValuesMclright[4] = new ObservableValue(Convert.ToDouble(item3.value));

                                }
                            }
                            if (item3.frequency == "1500")
                            {
                                if (item3.value == null || item3.value == "")
                                {
                                    _observableValuesMclright[5] = null;

                                }
                                else
                                {
                                    _observableValuesMclright[5] = new ObservableValue(Convert.ToDouble(item3.value));

                                }
                            }
                            if (item3.frequency == "2000")
                            {
                                if (item3.value == null || item3.value == "")
                                {
                                    _observableValuesMclright[6] = null;

                                }
                                else
                                {
                                    _observableValuesMclright[6] = new ObservableValue(Convert.ToDouble(item3.value));

                                }
                            }
                            if (item3.frequency == "3000")
                            {
                                if (item3.value == null || item3.value == "")
                                {
                                    _observableValuesMclright[7] = null;

                                }
                                else
                                {
                                    _observableValuesMclright[7] = new ObservableValue(Convert.ToDouble(item3.value));

                                }
                            }
                            if (item3.frequency == "4000")
                            {
                                if (item3.value == null || item3.value == "")
                                {
                                    _observableValuesMclright[8] = null;

                                }
                                else
                                {
                                    _observableValuesMclright[8] = new ObservableValue(Convert.ToDouble(item3.value));

                                }
                            }
                            if (item3.frequency == "6000")
                            {
                                if (item3.value == null || item3.value == "")
                                {
                                    _observableValuesMclright[9] = null;

                                }
                                else
                                {
                                    _observableValuesMclright[9] = new ObservableValue(Convert.ToDouble(item3.value));

                                }
                            }
                            if (item3.frequency == "8000")
                            {
                                if (item3.value == null || item3.value == "")
                                {
                                    _observableValuesMclright[10] = null;

                                }
                                else
                                {
                                    _observableValuesMclright[10] = new ObservableValue(Convert.ToDouble(item3.value));

                                }
                            }
                        }
                        // Right ucl points. A value of "90" at 6000 goes to slot 9.
                        foreach (var item5 in item.ucl)
                        {
                            if (item5.frequency == "125")
                            {
                                if (item5.value == null || item5.value == "")
                                {
                                    _observableValuesUclright[0] = null;

                                }
                                else
                                {
                                    _observableValuesUclright[0] = new ObservableValue(Convert.ToDouble(item5.value));

                                }
                            }
                            if (item5.frequency == "250")
                            {
                                if (item5.value == null || item5.value == "")
                                {
                                    _observableValuesUclright[1] = null;

                                }
                                else
                                {
                                    _observableValuesUclright[1] = new ObservableValue(Convert.ToDouble(item5.value));

                                }
                            }
                            if (item5.frequency == "500")
                            {
                                if (item5.value == null || item5.value == "")
                                {
                                    _observableValuesUclright[2] = null;

                                }
                                else
                                {
                                    _observableValuesUclright[2] = new ObservableValue(Convert.ToDouble(item5.value));

                                }
                            }
                            if (item5.frequency == "750")
                            {
                                if (item5.value == null || item5.value == "")
                                {
                                    _observableValuesUclright[3] = null;

                                }
                                else
                                {
                                    _observableValuesUclright[3] = new ObservableValue(Convert.ToDouble(item5.value));

                                }
                            }
                            if (item5.frequency == "1000")
                            {
                                if (item5.value == null || item5.value == "")
                                {
                                    _observableValuesUclright[4] = null;

                                }
                                else
                                {
                                    _observableValuesUclright[4] = new ObservableValue(Convert.ToDouble(item5.value));

                                }
                            }
                            if (item5.frequency == "1500")
                            {
                                if (item5.value == null || item5.value == "")
                                {
                                    _observableValuesUclright[5] = null;

                                }
                                else
                                {
                                    _observableValuesUclright[5] = new ObservableValue(Convert.ToDouble(item5.value));

                                }
                            }
                            if (item5.frequency == "2000")
                            {
                                if (item5.value == null || item5.value == "")
                                {
                                    _observableValuesUclright[6] = null;

                                }
                                else
                                {
                                    _observableValuesUclright[6] = new ObservableValue(Convert.ToDouble(item5.value));

                                }
                            }
                            if (item5.frequency == "3000")
                            {
                                if (item5.value == null || item5.value == "")
                                {
                                    _observableValuesUclright[7] = null;

                                }
                                else
                                {
                                    _observableValuesUclright[7] = new ObservableValue(Convert.ToDouble(item5.value));

                                }
                            }
                            if (item5.frequency == "4000")
                            {
                                if (item5.value == null || item5.value == "")
                                {
                                    _observableValuesUclright[8] = null;

                                }
                                else
                                {
                                    _observableValuesUclright[8] = new ObservableValue(Convert.ToDouble(item5.value));

                                }
                            }
                            if (item5.frequency == "6000")
                            {
                                if (item5.value == null || item5.value == "")
                                {
                                    _observableValuesUclright[9] = null;

                                }
                                else
                                {
                                    _observableValuesUclright[9] = new ObservableValue(Convert.ToDouble(item5.value));

                                }
                            }
                            if (item5.frequency == "8000")
                            {
                                if (item5.value == null || item5.value == "")
                                {
                                    _observableValuesUclright[10] = null;

                                }
                                else
                                {
                                    _observableValuesUclright[10] = new ObservableValue(Convert.ToDouble(item5.value));

                                }
                            }
                        }
                        // The right snapshot is built and added the same way as the left one, with
                        // ear set to 0.
                        Overall_Audiogram overall_Audiogram = new Overall_Audiogram();
                        overall_Audiogram.sessionId = item.sessionId;
                        overall_Audiogram.infoId = item.infoId;
                        overall_Audiogram.audiogramId = item.audiogramId;
                        overall_Audiogram.ear = 0;
                        overall_Audiogram.ac = _observableValuesAcright.ToList<ObservableValue>();
                        overall_Audiogram.bc = _observableValuesBcright.ToList<ObservableValue>();
                        overall_Audiogram.mcl = _observableValuesMclright.ToList<ObservableValue>();
                        overall_Audiogram.ucl = _observableValuesUclright.ToList<ObservableValue>();
                        MianViewModel.VM.Overall_Audiogram.Add(overall_Audiogram);
                        RigthAudiogram = Visibility.Collapsed;
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Asks for confirmation and deletes the session through the service only when the user
        /// answers Yes. It returns true only when the user confirmed and the service reported
        /// success; answering No or a failed delete gives false. Refreshing any list afterwards is
        /// left to the caller.
        /// </summary>
        public bool DelectSession(long sessionId)
        {
            Languagea selectedLanguagea = LanguageConfiguration.Configuration.SelectedLanguage;
            // The dialog text and caption come from the same merged dictionary at index 2 as the
            // gender and stage labels, so they follow whichever language dictionary sits there.
            ResourceDictionary dict2 = Application.Current.Resources.MergedDictionaries[2];
            string str = dict2["Do you want to delete it"].ToString();
            string str1 = dict2["delete"].ToString();
            // MessageBox.Show blocks until the user answers, so the delete runs on the calling
            // thread only after that choice.
            MessageBoxResult result = MessageBox.Show(str, str1, MessageBoxButton.YesNo, MessageBoxImage.Question);
            if (result == MessageBoxResult.Yes)
            {
                if (IPatientInfoServices.DelectSession(sessionId))
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Same confirm-then-delete flow for a whole patient, keyed by infoId, with the same dialog
        /// text as session deletion. It returns true only for Yes followed by a successful service
        /// call.
        /// </summary>
        public bool DelectUser(long infoId)
        {
            ResourceDictionary dict2 = Application.Current.Resources.MergedDictionaries[2];
            string str = dict2["Do you want to delete it"].ToString();
            string str1 = dict2["delete"].ToString();

            MessageBoxResult result = MessageBox.Show(str, str1, MessageBoxButton.YesNo, MessageBoxImage.Question);
            if (result == MessageBoxResult.Yes)
            {
                if (IPatientInfoServices.DelectUser(infoId))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Loads the devices fitted in one session and updates both this view model's panels and
        /// the shared selections on MianViewModel.VM. It also sets Amachinetype from the device
        /// series. An empty result clears both sides and sets Amachinetype to 1.
        /// </summary>
        public void GetHearingAid(long infoId, long sessionId)
        {
            try
            {
                // Both device panels are hidden and both shared device slots emptied first, so a
                // side is shown and filled only if this call finds a device for it.
                Lefthearingaid = Visibility.Collapsed;
                Rigthhearingaid = Visibility.Collapsed;
                MianViewModel.VM.overall_selectItemright = null;
                MianViewModel.VM.overall_selectItemleft = null;
                // With no selected language, the device query falls back to language id 1.
                int lanugageid = 1;
                if (MianViewModel.VM.SelectlanguageVaule != null)
                {
                    lanugageid = (int)MianViewModel.VM.SelectlanguageVaule.Id;
                }
                else
                {
                    lanugageid = 1;
                }
                var conf_modelInfoDtos1 = IPatientInfoServices.GetHearingAid(infoId, sessionId, lanugageid);
                if (conf_modelInfoDtos1.Count > 0)
                {

                    // Ear 0 fills the right side and any other ear value the left. A second device
                    // for the same ear replaces the first in both the local property and the
                    // shared field.
                    foreach (var item in conf_modelInfoDtos1)
                    {
                        if (item.ear == 0)
                        {
                            Rigthhearingaid = Visibility.Visible;
                            selectItemright = item;
                            MianViewModel.VM.overall_selectItemright = item;
                            selectItemright.aid = null;
                            // Series "H01" or "Pima EQ" (the D18 series) give Amachinetype 1,
                            // "A16" gives 2, and any other series leaves the previous value. Both
                            // ears write it, so the last record processed decides: a right "A16"
                            // followed by a left "H01" ends at 1.
                            if (item.seriesName == "H01" || item.seriesName == "Pima EQ")
                            {
                                MianViewModel.VM.Amachinetype = 1;
                            }
                            if (item.seriesName == "A16")
                            {
                                MianViewModel.VM.Amachinetype = 2;
                            }
                        }
                        else
                        {
                            // Any ear value other than 0, not only 1, lands on the left side here.
                            Lefthearingaid = Visibility.Visible;
                            selectItemleft = item;
                            MianViewModel.VM.overall_selectItemleft = item;
                            selectItemleft.aid = null;
                            if (item.seriesName == "H01" || item.seriesName == "Pima EQ")
                            {
                                MianViewModel.VM.Amachinetype = 1;
                            }
                            if (item.seriesName == "A16")
                            {
                                MianViewModel.VM.Amachinetype = 2;
                            }
                        }
                    }
                }
                else
                {
                    // With no devices, both local selections and their shared copies are cleared,
                    // and Amachinetype falls back to 1.
                    selectItemright = null;
                    selectItemleft = null;
                    MianViewModel.VM.overall_selectItemright = null;
                    MianViewModel.VM.overall_selectItemleft = null;
                    MianViewModel.VM.Amachinetype = 1;
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Sets all 11 slots of the eight static buffers to null, 88 assignments in all. The slots
        /// are nulled rather than the collections cleared, so each buffer keeps its 11-element
        /// length and the slot indexes used by the loaders stay valid. Every assignment raises its
        /// own Replace change notification.
        /// </summary>
        public void AudioClar()
        {
            _observableValuesAcright[0] = null;
            _observableValuesAcright[1] = null;
            _observableValuesAcright[2] = null;
            _observableValuesAcright[3] = null;
            _observableValuesAcright[4] = null;
            _observableValuesAcright[5] = null;
            _observableValuesAcright[6] = null;
            _observableValuesAcright[7] = null;
            _observableValuesAcright[8] = null;
            _observableValuesAcright[9] = null;
            _observableValuesAcright[10] = null;
            _observableValuesBcright[0] = null;
            _observableValuesBcright[1] = null;
            _observableValuesBcright[2] = null;
            _observableValuesBcright[3] = null;
            _observableValuesBcright[4] = null;
            _observableValuesBcright[5] = null;
            _observableValuesBcright[6] = null;
            _observableValuesBcright[7] = null;
            _observableValuesBcright[8] = null;
            _observableValuesBcright[9] = null;
            _observableValuesBcright[10] = null;
            _observableValuesMclright[0] = null;
            _observableValuesMclright[1] = null;
            _observableValuesMclright[2] = null;
            _observableValuesMclright[3] = null;
            _observableValuesMclright[4] = null;
            _observableValuesMclright[5] = null;
            _observableValuesMclright[6] = null;
            _observableValuesMclright[7] = null;
            _observableValuesMclright[8] = null;
            _observableValuesMclright[9] = null;
            _observableValuesMclright[10] = null;
            _observableValuesUclright[0] = null;
            _observableValuesUclright[1] = null;
            _observableValuesUclright[2] = null;
            _observableValuesUclright[3] = null;
            _observableValuesUclright[4] = null;
            _observableValuesUclright[5] = null;
            _observableValuesUclright[6] = null;
            _observableValuesUclright[7] = null;
            _observableValuesUclright[8] = null;
            _observableValuesUclright[9] = null;
            _observableValuesUclright[10] = null;

            // Left buffers are nulled in the same slot order as the right ones above.
            _observableValuesAcleft[0] = null;
            _observableValuesAcleft[1] = null;
            _observableValuesAcleft[2] = null;
            _observableValuesAcleft[3] = null;
            _observableValuesAcleft[4] = null;
            _observableValuesAcleft[5] = null;
            _observableValuesAcleft[6] = null;
            _observableValuesAcleft[7] = null;
            _observableValuesAcleft[8] = null;
            _observableValuesAcleft[9] = null;
            _observableValuesAcleft[10] = null;
            _observableValuesBcleft[0] = null;
            _observableValuesBcleft[1] = null;
            _observableValuesBcleft[2] = null;
            _observableValuesBcleft[3] = null;
            _observableValuesBcleft[4] = null;
            _observableValuesBcleft[5] = null;
            _observableValuesBcleft[6] = null;
            _observableValuesBcleft[7] = null;
            _observableValuesBcleft[8] = null;
            _observableValuesBcleft[9] = null;
            _observableValuesBcleft[10] = null;
            _observableValuesMclleft[0] = null;
            _observableValuesMclleft[1] = null;
            _observableValuesMclleft[2] = null;
            _observableValuesMclleft[3] = null;
            _observableValuesMclleft[4] = null;
            _observableValuesMclleft[5] = null;
            _observableValuesMclleft[6] = null;
            _observableValuesMclleft[7] = null;
            _observableValuesMclleft[8] = null;
            _observableValuesMclleft[9] = null;
            _observableValuesMclleft[10] = null;
            _observableValuesUclleft[0] = null;
            _observableValuesUclleft[1] = null;
            _observableValuesUclleft[2] = null;
            _observableValuesUclleft[3] = null;
            _observableValuesUclleft[4] = null;
            _observableValuesUclleft[5] = null;
            _observableValuesUclleft[6] = null;
            _observableValuesUclleft[7] = null;
            _observableValuesUclleft[8] = null;
            _observableValuesUclleft[9] = null;
            _observableValuesUclleft[10] = null;
        }
        /// <summary>
        /// Fills in the localized stage name for every session and sets each patient's stage to
        /// that of the first session. It changes the items in place and returns the same list. The
        /// parameter has the same name as the _totalDataList field, so inside this method that name
        /// means the argument.
        /// </summary>
        public List<UserInfoResult> StepNameToC(List<UserInfoResult> _totalDataList)
        {
            // An empty list is returned at once, without reading the resource dictionary.
            if (_totalDataList.Count > 0)
            {
                // All seven labels are read from the merged dictionary at index 2 once per call,
                // before the loops, and a missing key throws when ToString is called on the null
                // lookup.
                ResourceDictionary dict2 = Application.Current.Resources.MergedDictionaries[2];
                string sNewPatint = dict2["New Patint"].ToString();
                string sAudiogram = dict2["Audiogram"].ToString();
                string sHearingAid = dict2["Hearing Aid"].ToString();
                string sPreFit = dict2["Pre-Fitting"].ToString();
                string sFined = dict2["Fine-Tuning"].ToString();
                string sProgram = dict2["ProgramInfo"].ToString();
                string sNoResponse = dict2["No response"].ToString();

                foreach (UserInfoResult item in _totalDataList)
                {
                    foreach (PatientSessionResultDto item1 in item.sessionResultDtoList)
                    {
                        // Steps 0 to 5 get their matching text; for example, step 2 gets the
                        // Hearing Aid text. A step outside that range keeps whatever stepName it
                        // already had.
                        switch (item1.step)
                        {
                            case 0:
                                item1.stepName = sNewPatint;
                                break;
                            case 1:
                                item1.stepName = sAudiogram;
                                break;
                            case 2:
                                item1.stepName = sHearingAid;
                                break;
                            case 3:
                                item1.stepName = sPreFit;
                                break;
                            case 4:
                                item1.stepName = sFined;
                                break;
                            case 5:
                                item1.stepName = sProgram;
                                break;
                        }
                    }
                    // The patient-level label needs the session labels set in the loop above, so
                    // it must come after that loop. A patient without sessions gets the No
                    // response text.
                    if (item.sessionResultDtoList.Count <= 0)
                    {
                        item.stepName = sNoResponse;
                    }
                    else
                    {
                        item.stepName = item.sessionResultDtoList[0].stepName;
                    }
                }
            }
            return _totalDataList;
        }
    }
}
