/*
 * Shows this machine's code from the register service and checks a typed registration code against
 * it through the same service; a match opens MainWindow from the host. Closing is requested by
 * setting IsWinClose, on success or on Exit. [RelayCommand] makes the toolkit add RegisterCommand,
 * ExitCommand, CopyCommand and HelpCommand for the view to bind, which is why the class is
 * partial.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using NorriRen.Desk.Core.Views.Tool;
using NorriRen.Net.Model.Data;
using NorriRen.Region.IServices.register;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using System.Windows;
using Window = System.Windows.Window;

namespace NorriRen.Desk.Core.ViewModels.register
{
    /// <summary>
    /// 注册码ViewModel
    /// </summary>
    public partial class RegistrationCodeViewModel: ObservableObject
    {
        protected readonly IRegisterInfoServives IRegisterInfoServives;
        public RegistrationCodeViewModel()
        {
 
            IRegisterInfoServives = App.Current._host?.Services.GetService<IRegisterInfoServives>();
            // Read once at construction. The host must exist: with no host the service is null and
            // this line throws.
            MachineCode = IRegisterInfoServives.GetmachineCode(); ;

        }

        private string _machineCode;
        
        /// <summary>
        /// 机器码
        /// </summary>
        public string MachineCode
        {
            get { return _machineCode; }
            set
            {
                _machineCode = value;
                OnPropertyChanged(nameof(MachineCode));
            }
        }


        private string _regCode;

        /// <summary>
        /// 注册码
        /// </summary>
        public string RegCode
        {
            get { return _regCode; }
            set
            {
                _regCode = value;
                OnPropertyChanged(nameof(RegCode));
            }
        }


        private bool _isWinClose;
        /// <summary>
        /// 是否关闭窗口
        /// </summary>
        public bool IsWinClose
        {
            get
            {
                return _isWinClose;
            }
            set
            {
                _isWinClose = value;
                OnPropertyChanged(nameof(IsWinClose));
                if (value)
                {
                    CloseWindow(App.Current._host?.Services.GetService<Views.register.RegistrationCode>());
                }
            }
        }





        /// <summary>
        /// 注册
        /// </summary>
        [RelayCommand]
        public void Register()
        {
           

                // An empty code shows a prompt and returns before the service is called.
                if (string.IsNullOrEmpty(RegCode))
                {

                // Messages are looked up by their English text as the key in the third merged
                // dictionary. App resources must keep that dictionary at that position and must
                // hold this key.
                var _title = App.Current.Resources.MergedDictionaries[2]["Please copy the machine code and the administrator, and enter the registration code provided by the administrator"].ToString();
                //验证失败提示
                    HandyControl.Controls.Growl.Info(_title, "");
                    return;
                }

                var result = IRegisterInfoServives.Registered(MachineCode, RegCode);
                if (result==true)
                {
                // GetRequiredService throws if MainWindow is not registered. The main window is
                // shown before IsWinClose is set, so it is already open when this window is asked
                // to close.
                Window window = App.Current._host?.Services.GetRequiredService<MainWindow>();
                // Dialogs later take Application.Current.MainWindow as their owner.
                App.Current.MainWindow = window;

                window?.Show();

                IsWinClose = true;
            }
                else
                {
                // On a wrong code the window stays open and RegCode keeps the typed text for
                // correction.
                var _title = App.Current.Resources.MergedDictionaries[2]["Registration code error, please re-enter"].ToString();

                HandyControl.Controls.Growl.Info(_title, "");
              }
            
          

        }




        [RelayCommand]
        public void Exit()
        {
            IsWinClose = true;
        }

        [RelayCommand]
        public void Copy()
        {

            // Clipboard.SetText throws on null, so this needs the service to have returned a
            // machine code.
            Clipboard.SetText(MachineCode);
        }


        [RelayCommand]
        public void Help()
        {


        }

        private void CloseWindow(Window window)
        {
            if (window != null)
            {
                window.Close();
            }
        }
    }
}
