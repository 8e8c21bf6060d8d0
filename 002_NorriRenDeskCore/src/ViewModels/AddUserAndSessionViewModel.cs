/*
 * Backs the client form: each bound property holds one detail of the client and raises a change
 * notice when set. The constructor switches to edit mode and loads the stored record when the
 * shared main view model already carries a nonzero infoId. Both save commands check the two names,
 * copy the form into a new record, and either add it or update it through the patient service. A
 * plain save returns to the home view on success. Save-and-next instead writes the new ids and
 * names into the shared main and navigation view models so the next step can use them.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using GalaSoft.MvvmLight.Command;
using HandyControl.Tools.Extension;
using NorriRen.Desk.Core.Common;
using NorriRen.Desk.Core.Views;
using NorriRen.Net.Model;
using NorriRen.Net.Model.Data;
using NorriRen.Net.Model.ViewModels.DTO;
using NorriRen.Net.Model.ViewModels.OVERALL;
using NorriRen.Region.IServices.Data;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Runtime;
using System.Windows;
using System.Windows.Input;
using Console = System.Console;
using HandyControl.Controls;

namespace NorriRen.Desk.Core.ViewModels
{
    public class AddUserAndSessionViewModel : ViewModelBase
    {
        /// <summary>
        /// Assigned in every constructor call, so it refers to the most recently created form and
        /// gives static access to it.
        /// </summary>
        public static AddUserAndSessionViewModel VM { get; private set; }

        /// <summary>
        /// Resolved once, when the instance is built. The host must be running with this service
        /// registered before the form is created; otherwise the field is null and every save or
        /// load call throws.
        /// </summary>
        protected readonly IPatientInfoServices? IPatientInfoServices = App.Current._host?.Services.GetService<IPatientInfoServices>();

        /// <summary>
        /// Starts true so a fresh form adds a new record. The constructor sets it false when it
        /// finds an existing id, and both save methods branch on it to choose between save and
        /// update.
        /// </summary>
        public bool _isAdd = true;
        public bool IsAdd
        {
            get
            {
                return _isAdd;
            }
            set
            {
                _isAdd = value;
                OnPropertyChanged("IsAdd");
            }
        }

        /// <summary>
        /// The save and load paths take the client id from MianViewModel.VM.overall_Prent, not from
        /// this property.
        /// </summary>
        public long _infoId;
        public long infoId
        {
            get
            {
                return _infoId;
            }
            set
            {
                _infoId = value;
                OnPropertyChanged("infoId");
            }
        }

        public string _firstName;
        public string firstName
        {
            get
            {
                return _firstName;
            }
            set
            {
                _firstName = value;
                OnPropertyChanged("firstName");
            }
        }
        public string _lastName;
        public string lastName
        {
            get
            {
                return _lastName;
            }
            set
            {
                _lastName = value;
                OnPropertyChanged("lastName");
            }
        }

        public string _country;
        public string country
        {
            get
            {
                return _country;
            }
            set
            {
                _country = value;
                OnPropertyChanged("country");
            }
        }

        public string _city;
        public string city
        {
            get
            {
                return _city;
            }
            set
            {
                _city = value;
                OnPropertyChanged("city");
            }

        }

        public string _province;
        public string province
        {
            get
            {
                return _province;
            }
            set
            {
                _province = value;
                OnPropertyChanged("province");
            }
        }

        /// <summary>
        /// Defaults to the moment the form is created. Only the date part is kept when saving,
        /// because it is written as "yyyy-MM-dd".
        /// </summary>
        public DateTime _birthday = DateTime.Now;
        public DateTime birthday
        {
            get
            {
                return _birthday;
            }
            set
            {
                _birthday = value;
                OnPropertyChanged("birthday");
            }
        }

        /// <summary>
        /// Stored as a number through Convert.ToInt32 and cast back to Sex in QueryData, so the
        /// enum's numeric values must match what the service stores.
        /// </summary>
        public Sex _gender;
        public Sex gender
        {
            get
            {
                return _gender;
            }
            set
            {
                _gender = value;
                OnPropertyChanged("gender");
            }
        }
        //年龄
        public int _age;
        /// <summary>
        /// Set only by QueryData. Editing birthday later leaves this value as it was.
        /// </summary>
        public int Age
        {
            get
            {
                return _age;
            }
            set
            {
                _age = value;
                OnPropertyChanged("Age");
            }
        }

        public string _homeTelephone;
        public string homeTelephone
        {
            get
            {
                return _homeTelephone;
            }
            set
            {
                _homeTelephone = value;
                OnPropertyChanged("homeTelephone");
            }
        }

        public string _workTelephone;
        public string workTelephone
        {
            get
            {
                return _workTelephone;
            }
            set
            {
                _workTelephone = value;
                OnPropertyChanged("workTelephone");
            }
        }

        public string _mobileTelePhone;
        public string mobileTelePhone
        {
            get
            {
                return _mobileTelePhone;
            }
            set
            {
                _mobileTelePhone = value;
                OnPropertyChanged("mobileTelePhone");
            }
        }
        public string _email;
        public string email
        {
            get
            {
                return _email;
            }
            set
            {
                _email = value;
                OnPropertyChanged("email");
            }
        }

        public string _postalCode;
        public string postalCode
        {
            get
            {
                return _postalCode;
            }
            set
            {
                _postalCode = value;
                OnPropertyChanged("postalCode");
            }
        }

        public string _address1;
        public string address1
        {

            get
            {
                return _address1;
            }
            set
            {
                _address1 = value;
                OnPropertyChanged("address1");
            }
        }

        public string _address2;
        public string address2
        {
            get
            {
                return _address2;
            }
            set
            {
                _address2 = value;
                OnPropertyChanged("address2");
            }
        }

        public GetPatientInfoResuult? _patientInfo;
        public GetPatientInfoResuult? PatientInfo
        {
            get
            {
                return _patientInfo;
            }
            set
            {
                _patientInfo = value;
                OnPropertyChanged("PatientInfo");
            }
        }



        /// <summary>
        /// An id of zero in the shared main view model means a new client. QueryData runs before
        /// IsAdd is cleared, so during loading the form still reports add mode.
        /// </summary>
        public AddUserAndSessionViewModel()
        {
            AddUserAndSessionViewModel.VM = this;
            //判断是否是修改
            if (MianViewModel.VM.overall_Prent.infoId != 0)
            {
                QueryData(MianViewModel.VM.overall_Prent.infoId);
                IsAdd = false;
            }
        }

        //返回主面、
        public ICommand BackHomeCommand => new DelegateCommand(obj =>
        {
            BackHomeCommandClick();
        });

        public void BackHomeCommandClick()
        {
            // Navigation works by setting the main view model's Source to the target view's path.
            MianViewModel.VM.Source = UserHome.ViewPath;
        }

        //保存
        public ICommand SaveCommand => new DelegateCommand(obj =>
        {
            SaveCommandClick();
        });

        public ICommand SaveAndNextSepCommand => new DelegateCommand(obj =>
        {
            SaveAndNextSepCommandClick();
        });

        /// <summary>
        /// 保存
        /// </summary>
        public void SaveCommandClick()
        {
            // Only null or empty fails this check. A name made only of spaces passes and is saved
            // as it is.
            if (string.IsNullOrEmpty(firstName))
            {
                // Texts are looked up by key in the third merged resource dictionary, so the order
                // of the application's merged dictionaries decides which texts appear.
                var message = App.Current.Resources.MergedDictionaries[2]["enter your name"].ToString();
                Growl.Info($"{message}", "");
                return;
            }
            if (string.IsNullOrEmpty(lastName))
            {
                var message = App.Current.Resources.MergedDictionaries[2]["enter your first name"].ToString();
                Growl.Info($"{message}", "");
                return;
            }

            // A fresh record is built from the bound properties on every save, so a field that is
            // not copied here is sent as the record type's default value.
            var Patient = new GetPatientInfoResuult();
            Patient.firstName = firstName;
            Patient.lastName = lastName;
            // Converts the enum to its underlying integer; for example, a Sex value whose number
            // is 1 is sent as 1.
            Patient.gender = Convert.ToInt32(gender);
            Patient.birthday = birthday.ToString("yyyy-MM-dd");
            Patient.homeTelephone = homeTelephone;
            Patient.workTelephone = workTelephone;
            Patient.mobileTelePhone = mobileTelePhone;
            Patient.email = email;
            Patient.country = country;
            Patient.province = province;
            Patient.city = city;
            Patient.postalCode = postalCode;
            Patient.address1 = address1;
            Patient.address2 = address2;
            Patient.remark = address2;
            // In add mode the service creates the record. In edit mode the existing id is attached
            // and the record is updated instead.
            if (IsAdd)
            {
                // The result carries a success flag. The save-and-next path also reads the new
                // infoId and sessionId from this result type.
                var iSave = IPatientInfoServices.SavePatientInfo(Patient);
                if (iSave.success)
                {
                    var message = App.Current.Resources.MergedDictionaries[2]["Successfully saved"].ToString();
                    var message2 = App.Current.Resources.MergedDictionaries[2]["prompt"].ToString();

                    // The message box is modal, so navigation to the home view happens only after
                    // the user closes it.
                    System.Windows.MessageBox.Show(message, message2, MessageBoxButton.OK, MessageBoxImage.None, MessageBoxResult.None, MessageBoxOptions.ServiceNotification);

                    MianViewModel.VM.Source = UserHome.ViewPath;
                }
                else
                {
                    // On failure the form stays open with its values, so the user can correct them
                    // and save again.
                    var message = App.Current.Resources.MergedDictionaries[2]["Save failed"].ToString();
                    var message2 = App.Current.Resources.MergedDictionaries[2]["prompt"].ToString();

                    System.Windows.MessageBox.Show(message, message2, MessageBoxButton.OK, MessageBoxImage.None, MessageBoxResult.None, MessageBoxOptions.ServiceNotification);
                }
            }
            else
            {
                // The id comes from the shared main view model, the same value the constructor
                // used to decide on edit mode.
                Patient.infoId = MianViewModel.VM.overall_Prent.infoId;
                // Update reports only true or false, unlike the add call, which returns a result
                // object.
                var element = IPatientInfoServices.UpdatePatientInfo(Patient);
                if (element)
                {
                    var message = App.Current.Resources.MergedDictionaries[2]["Successfully saved"].ToString();
                    var message2 = App.Current.Resources.MergedDictionaries[2]["prompt"].ToString();

                    System.Windows.MessageBox.Show(message, message2, MessageBoxButton.OK, MessageBoxImage.None, MessageBoxResult.None, MessageBoxOptions.ServiceNotification);
                    MianViewModel.VM.Source = UserHome.ViewPath;
                }
                else
                {
                    var message = App.Current.Resources.MergedDictionaries[2]["Save failed"].ToString();
                    var message2 = App.Current.Resources.MergedDictionaries[2]["prompt"].ToString();

                    System.Windows.MessageBox.Show(message, message2, MessageBoxButton.OK, MessageBoxImage.None, MessageBoxResult.None, MessageBoxOptions.ServiceNotification);
                }
            }
        }
        /// <summary>
        /// 保存下一步
        /// </summary>
        public void SaveAndNextSepCommandClick()
        {
            // Repeats the checks and record building of SaveCommandClick. Changes to validation or
            // to the copied fields must be made in both methods to keep them the same.
            try
            {
                if (string.IsNullOrEmpty(firstName))
                {
                    var message = App.Current.Resources.MergedDictionaries[2]["enter your name"].ToString();
                    Growl.Info($"{message}", "");
                    return;
                }
                if (string.IsNullOrEmpty(lastName))
                {
                    var message = App.Current.Resources.MergedDictionaries[2]["enter your first name"].ToString();
                    Growl.Info($"{message}", "");
                    return;
                }
                var Patient = new GetPatientInfoResuult();
                Patient.firstName = firstName;
                Patient.lastName = lastName;
                Patient.gender = Convert.ToInt32(gender);
                Patient.birthday = birthday.ToString("yyyy-MM-dd");
                Patient.homeTelephone = homeTelephone;
                Patient.workTelephone = workTelephone;
                Patient.mobileTelePhone = mobileTelePhone;
                Patient.email = email;
                Patient.country = country;
                Patient.province = province;
                Patient.city = city;
                Patient.postalCode = postalCode;
                Patient.address1 = address1;
                Patient.address2 = address2;
                Patient.remark = address2;
                if (IsAdd)
                {
                    // On success this result also supplies the new client id and the session id
                    // that the next step depends on.
                    var IModelPatient = IPatientInfoServices.SavePatientInfo(Patient);
                    if (IModelPatient.success)
                    {
                        var message = App.Current.Resources.MergedDictionaries[2]["Successfully saved"].ToString();
                        var message2 = App.Current.Resources.MergedDictionaries[2]["prompt"].ToString();

                        System.Windows.MessageBox.Show(message, message2, MessageBoxButton.OK, MessageBoxImage.None, MessageBoxResult.None, MessageBoxOptions.ServiceNotification);

                        // Writes the new client's id and names into the shared state that later
                        // screens read, so this must happen only after a successful save.
                        MianViewModel.VM.overall_Prent.infoId = IModelPatient.infoId;
                        MianViewModel.VM.overall_Prent.firstName = firstName;
                        MianViewModel.VM.overall_Prent.lastName = lastName;

                        // Starts the session at step 1 with the session id returned by the save,
                        // tied to the same client id.
                        MianViewModel.VM.Overall_Session.sessionId = IModelPatient.sessionId;
                        MianViewModel.VM.Overall_Session.infoId = IModelPatient.infoId;
                        MianViewModel.VM.Overall_Session.step = 1;

                        // Moves the navigation bar to index 1 and shows the full name there; this
                        // path does not change the main view's Source itself.
                        NavigationBarViewModel.VM.Index = 1;
                        NavigationBarViewModel.VM.Name = firstName + " " + lastName;
                    }
                    else
                    {
                        var message = App.Current.Resources.MergedDictionaries[2]["Save failed"].ToString();
                        var message2 = App.Current.Resources.MergedDictionaries[2]["prompt"].ToString();

                        System.Windows.MessageBox.Show(message, message2, MessageBoxButton.OK, MessageBoxImage.None, MessageBoxResult.None, MessageBoxOptions.ServiceNotification);
                    }
                }
                else
                {
                    // When editing, only the names in the shared state and the navigation bar are
                    // refreshed. The session id and step are left as they were.
                    Patient.infoId = MianViewModel.VM.overall_Prent.infoId;
                    var iSave = IPatientInfoServices.UpdatePatientInfo(Patient);
                    if (iSave)
                    {
                        var message = App.Current.Resources.MergedDictionaries[2]["Successfully saved"].ToString();
                        var message2 = App.Current.Resources.MergedDictionaries[2]["prompt"].ToString();

                        System.Windows.MessageBox.Show(message, message2, MessageBoxButton.OK, MessageBoxImage.None, MessageBoxResult.None, MessageBoxOptions.ServiceNotification);

                        MianViewModel.VM.overall_Prent.firstName = Patient.firstName;
                        MianViewModel.VM.overall_Prent.lastName = Patient.lastName;

                        NavigationBarViewModel.VM.Index = 1;
                        NavigationBarViewModel.VM.Name = Patient.firstName + " " + Patient.lastName;

                    }
                    else
                    {
                        var message = App.Current.Resources.MergedDictionaries[2]["Save failed"].ToString();
                        var message2 = App.Current.Resources.MergedDictionaries[2]["prompt"].ToString();

                        System.Windows.MessageBox.Show(message, message2, MessageBoxButton.OK, MessageBoxImage.None, MessageBoxResult.None, MessageBoxOptions.ServiceNotification);
                    }
                }
            }
            catch (Exception ee)
            {
                // Rethrows, so errors from the service or from a resource lookup reach whoever
                // invoked the command.
                throw ee;
            }
        }
        /// <summary>
        /// 用户数据展示
        /// </summary>
        public void QueryData(long infoid)
        {
            try
            {
                // The local PatientInfo hides the property of the same name. The loaded record is
                // therefore copied field by field into the bound properties, and the PatientInfo
                // property is not set here. A null result leaves every field at its default.
                var PatientInfo = IPatientInfoServices.GetUserPointByinfoid(infoid);
                if (PatientInfo != null)
                {
                    firstName = PatientInfo.firstName;
                    lastName = PatientInfo.lastName;
                    // Inverse of the Convert.ToInt32 used when saving, so a stored 1 comes back as
                    // the Sex value numbered 1.
                    gender = (Sex)PatientInfo.gender;
                    // Parses the stored birthday string. A null string yields DateTime.MinValue,
                    // which gives a very large Age below, and text that cannot be parsed throws
                    // and is rethrown.
                    birthday = Convert.ToDateTime(PatientInfo.birthday);
                    homeTelephone = PatientInfo.homeTelephone;
                    workTelephone = PatientInfo.workTelephone;
                    mobileTelePhone = PatientInfo.mobileTelePhone;
                    email = PatientInfo.email;
                    country = PatientInfo.country;
                    province = PatientInfo.province;
                    city = PatientInfo.city;
                    postalCode = PatientInfo.postalCode;
                    address1 = PatientInfo.address1;
                    address2 = PatientInfo.address2;
                    // Age counts whole years of 365.25 days. For example, 3652 days gives 3652 /
                    // 365.25 ≈ 9.998, which the int cast truncates to 9.
                    var element = (DateTime.Now - birthday);
                    Age = (int)(element.TotalDays / 365.25);
                }
            }
            catch (Exception ee)
            {
                throw ee;
            }

        }

        public bool SaveDate()
        {
            return false;
        }
    }
}
