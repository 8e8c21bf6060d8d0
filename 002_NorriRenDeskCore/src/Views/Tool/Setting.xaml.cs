/*
 * Settings window bound to a fresh SettingViewModel, created after its markup loads.
 */
using NorriRen.Desk.Core.ViewModels.Tool;

namespace NorriRen.Desk.Core.Views.Tool
{
    public partial class Setting : HandyControl.Controls.Window
    {
        private SettingViewModel VM;

        public Setting()
        {
            InitializeComponent();
            VM = new SettingViewModel();
            DataContext = VM;
        }
    }
}
