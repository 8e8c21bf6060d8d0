/*
 * Drives the step bar of the fitting workflow: user, audiogram, hearing aid, pre-fitting,
 * fine-tuning and program save. Each step command only sets Index, and the Index setter calls
 * SelectIndex. SelectIndex marks the target step selectable and calls that step's method. Each
 * step method makes its own tab and all earlier tabs visible and selected, collapses and deselects
 * the later ones, and writes the page URI into MianViewModel.VM.Source. For that reason a
 * MianViewModel must exist before any step runs, including the constructor's call to show the user
 * home page.
 */
using System;
using System.Windows;
using System.Windows.Input;
using NorriRen.Desk.Core.Common;

namespace NorriRen.Desk.Core.ViewModels
{
    public class NavigationBarViewModel : ViewModelBase
    {
        private System.Windows.Visibility _navigationUserinfo;

        public NavigationBarViewModel()
        {
            VM = this;
            // UserChanged returns early when NavigationUserinfo_selset is false, and a bool field
            // starts false, so the flag must be set before the call for the first page to load.
            NavigationUserinfo_selset = true;
            // This call writes MianViewModel.VM.Source, so building this view model before
            // MianViewModel throws.
            UserChanged();
        }
        public static NavigationBarViewModel VM { get; private set; }
        /// <summary>
        /// Index takes -1 for adding a user and 0 to 5 for the six steps. Any other value is stored
        /// and notified, but SelectIndex then changes neither the tabs nor the page.
        /// </summary>
        private int _Index = 0;
        public int Index
        {
            get { return _Index; }
            set
            {
                _Index = value;
                OnPropertyChanged("Index");
                // SelectIndex runs after the notification on every assignment, even when the value
                // is unchanged, so setting the same index again reloads that step's page.
                SelectIndex();
            }
        }
        private string _name = "User 1";
        /// <summary>
        /// 用户名
        /// </summary>
        public string Name
        {
            get { return _name; }
            set
            {
                _name = value;
                OnPropertyChanged("Name");
            }
        }

        /// <summary>
        /// Each step has a Visibility property for its tab and a bool flag marking it as reached,
        /// and the step methods always set both together. Unset Visibility fields hold Visible, the
        /// enum's zero value, until the constructor's UserChanged collapses the later tabs.
        /// </summary>
        public System.Windows.Visibility NavigationUserinfo
        {
            get { return _navigationUserinfo; }
            set
            {
                _navigationUserinfo = value;
                OnPropertyChanged("NavigationUserinfo");
            }
        }

        private bool _navigationUserinfo_selset;
        public bool NavigationUserinfo_selset
        {
            get { return _navigationUserinfo_selset; }
            set
            {
                _navigationUserinfo_selset = value;
                OnPropertyChanged("NavigationUserinfo_selset");
            }
        }

        private System.Windows.Visibility _navigationHearingMap;

        public System.Windows.Visibility NavigationHearingMap
        {
            get { return _navigationHearingMap; }
            set
            {
                _navigationHearingMap = value;
                OnPropertyChanged("NavigationHearingMap");
            }
        }
        private bool _navigationHearingMap_select;

        public bool NavigationHearingMap_select
        {
            get { return _navigationHearingMap_select; }
            set
            {
                _navigationHearingMap_select = value;
                OnPropertyChanged("NavigationHearingMap_select");
            }
        }
        private System.Windows.Visibility _navigationHearingAid;

        public System.Windows.Visibility NavigationHearingAid
        {
            get { return _navigationHearingAid; }
            set
            {
                _navigationHearingAid = value;
                OnPropertyChanged("NavigationHearingAid");
            }
        }
        private bool _navigationHearingAid_select;

        public bool NavigationHearingAid_select
        {
            get { return _navigationHearingAid_select; }
            set
            {
                _navigationHearingAid_select = value;
                OnPropertyChanged("NavigationHearingAid_select");
            }
        }

        private System.Windows.Visibility _navigationFittingPrefix;

        public System.Windows.Visibility NavigationFittingPrefix
        {
            get { return _navigationFittingPrefix; }
            set
            {
                _navigationFittingPrefix = value;
                OnPropertyChanged("NavigationFittingPrefix");
            }
        }
        private bool _navigationFittingPrefix_select;

        public bool NavigationFittingPrefix_select
        {
            get { return _navigationFittingPrefix_select; }
            set
            {
                _navigationFittingPrefix_select = value;
                OnPropertyChanged("NavigationFittingPrefix_select");
            }
        }

        private System.Windows.Visibility _navigationFitting;

        public System.Windows.Visibility NavigationFitting
        {
            get { return _navigationFitting; }
            set
            {
                _navigationFitting = value;
                OnPropertyChanged("NavigationFitting");
            }
        }
        private bool _navigationFitting_select;

        public bool NavigationFitting_select
        {
            get { return _navigationFitting_select; }
            set
            {
                _navigationFitting_select = value;
                OnPropertyChanged("NavigationFitting_select");
            }
        }

        private System.Windows.Visibility _navigationFilesave;

        public System.Windows.Visibility NavigationFilesave
        {
            get { return _navigationFilesave; }
            set
            {
                _navigationFilesave = value;
                OnPropertyChanged("NavigationFilesave");
            }
        }
        private bool _navigationFilesave_select;

        public bool NavigationFilesave_select
        {
            get { return _navigationFilesave_select; }
            set
            {
                _navigationFilesave_select = value;
                OnPropertyChanged("NavigationFilesave_select");
            }
        }

        /// <summary>
        /// Each step command only assigns Index; the page change happens in the Index setter. A new
        /// command object is returned on every get.
        /// </summary>
        public ICommand UserChangedCommand
        {
            get => new DelegateCommand(obj =>
            {
                Index = 0;
            });
        }

        public ICommand audiogramChangedCommand
        {
            get => new DelegateCommand(obj =>
            {
                Index = 1;
            });
        }

        public ICommand hearingaidChangedCommand
        {
            get => new DelegateCommand(obj =>
            {
                Index = 2;
            });
        }

        public ICommand FittingPrefixChangedCommand
        {
            get => new DelegateCommand(obj =>
            {
                Index = 3;
            });
        }
        public ICommand FittingChangedCommand
        {
            get => new DelegateCommand(obj =>
            {
                Index = 4;
            });
        }
        public ICommand FilesaveChangedCommand
        {
            get => new DelegateCommand(obj =>
            {
                // Index 5 reaches FilesaveChanged, which has no guard, so this command always
                // shows all six tabs.
                Index = 5;
            });
        }

        /// <summary>
        /// Shows only the user tab, clears the flags of the five later steps and loads the user
        /// home page. It returns with nothing changed when the user flag is off.
        /// </summary>
        public void UserChanged()
        {
            try
            {
                // SelectIndex sets this flag just before calling, so the guard only stops direct
                // callers after the flag has been cleared.
                if (!NavigationUserinfo_selset)
                {
                    return;
                }

                NavigationUserinfo = System.Windows.Visibility.Visible;
                NavigationHearingMap = Visibility.Collapsed;
                NavigationHearingAid = Visibility.Collapsed;
                NavigationFittingPrefix = Visibility.Collapsed;
                NavigationFitting = Visibility.Collapsed;
                NavigationFilesave = Visibility.Collapsed;
                NavigationUserinfo_selset = true;
                NavigationHearingMap_select = false;
                NavigationHearingAid_select = false;
                NavigationFittingPrefix_select = false;
                NavigationFitting_select = false;
                NavigationFilesave_select = false;
                MianViewModel.VM.Source = Views.UserHome.ViewPath;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Leaves the tabs in the same state as UserChanged but loads the add-user-and-session page
        /// instead; SelectIndex reaches it with Index -1.
        /// </summary>
        public void UserAddChanged()
        {
            try
            {
                if (!NavigationUserinfo_selset)
                {
                    return;
                }
                NavigationUserinfo = System.Windows.Visibility.Visible;
                NavigationHearingMap = Visibility.Collapsed;
                NavigationHearingAid = Visibility.Collapsed;
                NavigationFittingPrefix = Visibility.Collapsed;
                NavigationFitting = Visibility.Collapsed;
                NavigationFilesave = Visibility.Collapsed;
                NavigationUserinfo_selset = true;
                NavigationHearingMap_select = false;
                NavigationHearingAid_select = false;
                NavigationFittingPrefix_select = false;
                NavigationFitting_select = false;
                NavigationFilesave_select = false;
                MianViewModel.VM.Source = Views.AddUserAndSession.ViewPath;
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        /// <summary>
        /// 测听查询
        /// </summary>
        public void audiogramChanged()
        {
            try
            {               
                // With Index 1, SelectIndex has already set this flag, so the early return only
                // affects direct calls.
                if (!NavigationHearingMap_select)
                {
                    return;
                }

                // Example: arriving here from Index 4, the hearing-aid, pre-fitting and
                // fine-tuning tabs collapse and their flags clear, while the user and audiogram
                // tabs stay visible.
                NavigationUserinfo = Visibility.Visible;
                NavigationHearingMap = Visibility.Visible;
                NavigationHearingAid = Visibility.Collapsed;
                NavigationFittingPrefix = Visibility.Collapsed;
                NavigationFitting = Visibility.Collapsed;
                NavigationFilesave = Visibility.Collapsed;
                NavigationUserinfo_selset = true;
                NavigationHearingMap_select = true;
                NavigationHearingAid_select = false;
                NavigationFittingPrefix_select = false;
                NavigationFitting_select = false;
                NavigationFilesave_select = false;
                MianViewModel.VM.Source = Views.Audiogram.ViewPath;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 助听器查询
        /// </summary>
        public void hearingaidChanged()
        {
            try
            {

                // Only reached through Index 2 or a direct call; SelectIndex sets the flag first,
                // so that path always passes this guard.
                if (!NavigationHearingAid_select)
                {
                    return;
                }

                // Tabs 0 to 2 become visible and selected; pre-fitting, fine-tuning and save are
                // collapsed and cleared.
                NavigationUserinfo = Visibility.Visible;
                NavigationHearingMap = Visibility.Visible;
                NavigationHearingAid = Visibility.Visible;
                NavigationFittingPrefix = Visibility.Collapsed;
                NavigationFitting = Visibility.Collapsed;
                NavigationFilesave = Visibility.Collapsed;
                NavigationUserinfo_selset = true;
                NavigationHearingMap_select = true;
                NavigationHearingAid_select = true;
                NavigationFittingPrefix_select = false;
                NavigationFitting_select = false;
                NavigationFilesave_select = false;
                MianViewModel.VM.Source = Views.HearingAids.ViewPath;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Shows tabs 0 to 3 and picks the pre-fitting page according to the device type stored on
        /// MianViewModel.
        /// </summary>
        public void FittingPrefixChanged()
        {
            try
            {
                if (!NavigationFittingPrefix_select)
                {
                    return;
                }
                NavigationUserinfo = Visibility.Visible;
                NavigationHearingMap = Visibility.Visible;
                NavigationHearingAid = Visibility.Visible;
                NavigationFittingPrefix = Visibility.Visible;
                NavigationFitting =  Visibility.Collapsed;
                NavigationFilesave = Visibility.Collapsed;
                NavigationUserinfo_selset = true;
                NavigationHearingMap_select = true;
                NavigationHearingAid_select = true;
                NavigationFittingPrefix_select = true;
                NavigationFitting_select = false;
                NavigationFilesave_select = false;
                // A null Amachinetype matches no case and falls to default. Example: 2 loads
                // PreFittingA16, while 0, 1, null or 7 load PreFitting.
                switch (MianViewModel.VM.Amachinetype)
                {
                    case 0: //普通
                        MianViewModel.VM.Source = Views.Fitting.PreFitting.ViewPath;
                        break;
                    case 1:
                        MianViewModel.VM.Source = Views.Fitting.PreFitting.ViewPath;
                        break;
                    case 2: //A16
                        MianViewModel.VM.Source = Views.Fitting.PreFittingA16.ViewPath;
                        break;
                    default:
                        MianViewModel.VM.Source = Views.Fitting.PreFitting.ViewPath;
                        break;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Shows tabs 0 to 4 and picks the fine-tuning page, using the same device-type rule as the
        /// pre-fitting step.
        /// </summary>
        public void FittingChanged()
        {
            try
            {

                if (!NavigationFitting_select)
                {
                    return;
                }
                NavigationUserinfo = Visibility.Visible;
                NavigationHearingMap = Visibility.Visible;
                NavigationHearingAid = Visibility.Visible;
                NavigationFittingPrefix = Visibility.Visible;
                NavigationFitting = Visibility.Visible;
                NavigationFilesave = Visibility.Collapsed;
                NavigationUserinfo_selset = true;
                NavigationHearingMap_select = true;
                NavigationHearingAid_select = true;
                NavigationFittingPrefix_select = true;
                NavigationFitting_select = true;
                NavigationFilesave_select = false;
                // Example: Amachinetype 2 loads FineTurningA16, while any other value, including
                // null, loads FineTurning.
                switch (MianViewModel.VM.Amachinetype)
                {
                    case 0:
                        MianViewModel.VM.Source = Views.Fitting.FineTurning.ViewPath;
                        break;
                    case 1:
                        MianViewModel.VM.Source = Views.Fitting.FineTurning.ViewPath;
                        break;
                    case 2://A16
                        MianViewModel.VM.Source = Views.Fitting.FineTurningA16.ViewPath;
                        break;
                    default:
                        MianViewModel.VM.Source = Views.Fitting.FineTurning.ViewPath;
                        break;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// This step has no guard on its flag, unlike the other steps, so any call shows all six
        /// tabs and loads the program page.
        /// </summary>
        public void FilesaveChanged()
        {
            try
            {
                NavigationUserinfo = Visibility.Visible;
                NavigationHearingMap = Visibility.Visible;
                NavigationHearingAid = Visibility.Visible;
                NavigationFittingPrefix = Visibility.Visible;
                NavigationFitting = Visibility.Visible;
                NavigationFilesave = Visibility.Visible;
                NavigationUserinfo_selset = true;
                NavigationHearingMap_select = true;
                NavigationHearingAid_select = true;
                NavigationFittingPrefix_select = true;
                NavigationFitting_select = true;
                NavigationFilesave_select = true;
                MianViewModel.VM.Source = Views.Program.Program.ViewPath;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sets the target step's flag to true before calling its method, so that method's guard
        /// passes. Without this, a step whose flag was cleared by going back would do nothing.
        /// Example: Index = 3 sets NavigationFittingPrefix_select, and FittingPrefixChanged then
        /// shows tabs 0 to 3 and picks the pre-fitting page.
        /// </summary>
        public void SelectIndex()
        {
            try
            {
                switch (Index)
                {
                    case -1:
                        NavigationUserinfo_selset = true;
                        UserAddChanged();
                        break;
                    case 0:
                        NavigationUserinfo_selset = true;
                        UserChanged();
                        break;
                    case 1:
                        NavigationHearingMap_select = true;
                        audiogramChanged();
                        break;
                    case 2:
                        NavigationHearingAid_select = true;
                        hearingaidChanged();
                        break;
                    case 3:
                        NavigationFittingPrefix_select = true;
                        FittingPrefixChanged();
                        break;
                    case 4:
                        NavigationFitting_select = true;
                        FittingChanged();
                        break;
                    case 5:
                        NavigationFilesave_select = true;
                        FilesaveChanged();
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
